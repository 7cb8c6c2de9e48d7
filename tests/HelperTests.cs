/*
 * Calls the static helpers directly, without a scene. It checks number and time formatting,
 * byte-order conversion, MathUtil's mappings, the queue under concurrent enqueues, and festival
 * ordering.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class HelperTests {
	[Fact]
	public void Numbers_are_grouped_by_thousands_and_floats_keep_one_truncated_decimal() {
		Assert.Equal("1,234,567", Utils.FormatIntToString(1234567));
		Assert.Equal("999", Utils.FormatIntToString(999));
		Assert.Equal("0", Utils.FormatIntToString(0));
		Assert.Equal("12,345,678,901", Utils.FormatLongToString(12345678901L));
		// The sign is dropped and the second decimal is cut, not rounded.
		Assert.Equal("12.3", Utils.GetFloatString(-12.37f));
		Assert.Equal("0.5", Utils.GetFloatString(0.5f));
		// Only null and empty count; a space does not.
		Assert.True(Utils.isNull(""));
		Assert.True(Utils.isNull(null));
		Assert.False(Utils.isNull(" "));
	}
	
	[Fact]
	public void Times_show_hours_minutes_and_seconds_with_colons() {
		// 3725 s is 1 h 2 min 5 s. 259199 s gives 71 hours, not wrapped at 24. FormatTimeInt drops
		// the hours.
		Assert.Equal("01:02:05", Utils.FormatTimeLong(3725));
		Assert.Equal("71:59:59", Utils.FormatTimeLong(259199));
		Assert.Equal("02:05", Utils.FormatTimeInt(3725));
		Assert.Equal("00:58", Utils.FormatTimeInt(58));
	}
	
	[Fact]
	public void Ints_and_longs_turn_into_bytes_and_back_in_either_order() {
		// 258 is 0x0102. True puts the high byte first; false reverses the order. So {1, 2} reads
		// 258 one way and 2*256+1=513 the other.
		Assert.Equal(new byte[] {0, 0, 1, 2}, Utils.getBytes(258, true));
		Assert.Equal(new byte[] {2, 1, 0, 0}, Utils.getBytes(258, false));
		Assert.Equal(258, Utils.getInt(new byte[] {1, 2}, true));
		Assert.Equal(513, Utils.getInt(new byte[] {1, 2}, false));
		Assert.Equal(-5, Utils.getInt(Utils.getBytes(-5, false), false));
		Assert.Equal(new byte[] {0, 0, 0, 1, 0, 0, 0, 2}, Utils.getBytes(0x100000002L, true));
		byte[] buffer=new byte[2];
		Utils.getBytes(0x0304, true, buffer);
		Assert.Equal(new byte[] {3, 4}, buffer);
		byte[] longBuffer=new byte[8];
		Utils.getBytes(0x0102L, false, longBuffer);
		Assert.Equal(0x0102, Utils.getInt(longBuffer, false));
	}
	
	[Fact]
	public void MathUtil_maps_clamps_wraps_and_interpolates() {
		// 5 of 0..10 maps to 50 of 0..100. 15 clamps to 100. With the source reversed, 2.5 maps to
		// 75.
		Assert.Equal(50f, MathUtil.ClampScale(5, 0, 10, 0, 100));
		Assert.Equal(100f, MathUtil.ClampScale(15, 0, 10, 0, 100));
		Assert.Equal(75f, MathUtil.ClampScale(2.5f, 10, 0, 0, 100));
		// 370 wraps to 10, and -190 to 170.
		Assert.Equal(10f, MathUtil.ClampAngle(370, -180, 180));
		Assert.Equal(170f, MathUtil.ClampAngle(-190, -180, 180));
		Assert.Equal(15f, MathUtil.LerpX(10, 20, 0.5f));
		// t=2 extrapolates: 10+(20-10)*2=30, and 1+(0-1)*2=-1.
		Assert.Equal(30f, MathUtil.LerpX(new Vector3(0, 10, 0), new Vector3(0, 20, 0), 2).y);
		Assert.Equal(-1f, MathUtil.LerpX(new Quaternion {w=1}, new Quaternion {w=0}, 2).w);
		Assert.InRange(MathUtil.RandomRange(3, 4), 3f, 4f);
	}
	
	[Fact]
	public void The_queue_is_first_in_first_out_and_gives_a_default_when_empty() {
		ConCurrentQueue<string> queue=new ConCurrentQueue<string>();
		Assert.Null(queue.Dequeue());
		queue.Enqueue("a");
		queue.Enqueue("b");
		Assert.Equal("a", queue.Peek());
		Assert.Equal("a", queue.Dequeue());
		Assert.Equal("b", queue.Dequeue());
		queue.Enqueue("c");
		queue.Clear();
		Assert.Null(queue.Peek());
		ConCurrentQueue<int> numbers=new ConCurrentQueue<int>();
		// A sum of 1000 shows none of the parallel enqueues was lost. The loop stops on 0, the
		// empty queue's default for int.
		Parallel.For(0, 1000, i => numbers.Enqueue(1));
		int sum=0;
		for(int n=numbers.Dequeue(); n!=0; n=numbers.Dequeue()) {
			sum+=n;
		}
		Assert.Equal(1000, sum);
	}
	
	[Fact]
	public void Festivals_on_now_sort_first_then_by_index() {
		// Indexes 1 and 3 are the ranges holding 1218, the shared last argument. They sort first
		// by index, then come 0 and 2.
		FestivalDate[] dates={new FestivalDate(0, 1201, 1210, 1218), new FestivalDate(3, 1218, 1225, 1218), new FestivalDate(1, 1210, 1218, 1218), new FestivalDate(2, 101, 131, 1218)};
		Array.Sort(dates);
		Assert.Equal(new[] {1, 3, 0, 2}, Array.ConvertAll(dates, date => date.index));
		Assert.False(dates[2].is_festival);
	}
}

using UnityEngine;
using System;

public class FestivalDate : IComparable{
	
	/// <summary>
	/// Active festivals sort before inactive ones, then by ascending index; the same flag and
	/// index return 0, and a non-FestivalDate argument makes other null and throws.
	/// </summary>
	public int CompareTo(object obj) {
		FestivalDate other=obj as FestivalDate;
		if(is_festival && !other.is_festival){
			return -1;
		}else if(!is_festival && other.is_festival){
			return 1;
		}else{
			if(index<other.index){
				return -1;
			}else if(index>other.index){
				return 1;
			}else{
				return 0;
			}
		}
    }
	
	public int index;
	public int start_date;
	public int end_date;
	
	public bool is_festival;
	
	public FestivalDate(int index,int start_date,int end_date,int current_date){
		this.index=index;
		this.start_date=start_date;
		this.end_date=end_date;
		
		// Both bounds are inclusive, and dates compare as plain ints, so start_date, end_date and
		// current_date must share one encoding that sorts in date order.
		if(current_date<=end_date && current_date>=start_date){
			is_festival=true;
		}else{
			is_festival=false;
		}
	}
}

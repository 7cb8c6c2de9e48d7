/*
 * Wraps a generic queue so that enqueue, dequeue, peek and clear each run under one shared lock;
 * dequeue and peek return default(T) rather than throwing when the queue is empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ConCurrentQueue<T> {
	
	private Queue<T> queue=new Queue<T>();
	
	private byte[] lockVal=new byte[0];
	
	public void Enqueue(T item){
		lock(lockVal){
			queue.Enqueue(item);
		}
	}
	
	public T Dequeue(){
		lock(lockVal){
			if(queue.Count<=0){
				return default(T);	
			}
			return queue.Dequeue();
		}
	}
	
	public T Peek(){
		lock(lockVal){
			if(queue.Count<=0){
				return default(T);
			}
			return queue.Peek();
		}
	}
	
	public void Clear(){
		lock(lockVal){
			queue.Clear();
		}
	}
}

/*
 * Concrete generic vector of long-keyed items that adds no behavior to its base.
 */
using UnityEngine;

public class DefaultSystemOfVectorOfLong<T>:ABS_SystemOfVectorOfLongT<T>
{	
	public DefaultSystemOfVectorOfLong(){
		
	}
}

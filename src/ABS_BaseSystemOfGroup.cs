using UnityEngine;
using LitJson;

/// <summary>
/// The base type for all data groups; clear and encode are the hooks that subclasses override.
/// </summary>
public abstract class ABS_BaseSystemOfGroup
{
	protected ABS_BaseSystemOfGroup(){
	}

	/// <summary>
	/// 清理系统和系统下的所有子对象
	/// </summary>
	public virtual void clear(){

	}
	
	/// <summary>
	/// 将系统编码成Json字符
	/// </summary>
	/// <returns>编码成Json字符.</returns>
	public virtual string encode(){
		// LitJson serialises the public members of the runtime object.
		return JsonMapper.ToJson(this);
	}
}

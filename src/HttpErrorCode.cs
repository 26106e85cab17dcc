/*
 * Error flag for a request: hasError reports only notNet, and code is not consulted.
 */
using UnityEngine;

public class HttpErrorCode {
	public bool notNet = false;
	public int code = 0;
	public bool hasError(){
		return notNet;
	}
	public bool isNotNet(){
		return notNet;
	}
}

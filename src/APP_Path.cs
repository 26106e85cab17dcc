/*
 * Builds the app data folder from the lowercased AppName, under persistentDataPath on mobile and
 * under the root of the c: drive elsewhere; initDir creates it when missing.
 */
using UnityEngine;
using System.IO;

public class APP_Path {

	public const string AppName="syrodor/miaomiao";

	public static string DataPath
	{
		get {

			string appName = AppName.ToLower();

			if(Application.isMobilePlatform)
				return Application.persistentDataPath+"/"+appName+"/";

			return "c:/"+appName+"/";
		}
	}

	public static void initDir(){
		if (!Directory.Exists(DataPath)) {
			Directory.CreateDirectory(DataPath);
		}
	}
}

/*
 * Serializable account record with an account type and one string per account channel, each
 * defaulting to empty.
 */
using System;
using UnityEngine;
using LitJson;
[Serializable]
public class AccountData : GzJsonItem{
    public int accountType;
    public string default_account_value = string.Empty;
    public string account_wx_value = string.Empty;
    public string account_qq_value = string.Empty;
    public string account_phone_value = string.Empty;
}

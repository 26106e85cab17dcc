/*
 * Reply whose data is an untyped map from string keys to values.
 */
using System;
using System.Collections.Generic;

public class ProtocolOfMap : BaseProtocolContent
{
    public Dictionary<string, System.Object> data;
}

/*
 * Declares the parser-state enum and delegate shapes for making JSON wrappers, exporting values to
 * a JsonWriter and converting values on import.
 */
using UnityEngine;

namespace LitJson {
internal enum Condition
{
    InArray,
    InObject,
    NotAProperty,
    Property,
    Value
}

public delegate IJsonWrapper WrapperFactory ();

internal delegate void ExporterFunc (object obj, JsonWriter writer);
public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

internal delegate object ImporterFunc (object input);
public delegate TValue ImporterFunc<TJson, TValue> (TJson input);
}

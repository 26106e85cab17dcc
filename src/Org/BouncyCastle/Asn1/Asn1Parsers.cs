/*
 * Declares parser interfaces for reading ASN.1 structures step by step. Every parser converts to
 * an Asn1Object through IAsn1Convertible. Sequence, set and application-specific parsers yield
 * elements through ReadObject, octet strings expose a Stream, and tagged parsers resolve a child
 * parser by tag.
 */
using System.IO;

namespace Org.BouncyCastle.Asn1
{
public interface Asn1SequenceParser : IAsn1Convertible
{
	IAsn1Convertible ReadObject();
}

public interface IAsn1Convertible
{
	/// <summary>
	/// Return the object held in this parser as an Asn1Object.
	/// </summary>
	
	Asn1Object ToAsn1Object();
}

public interface Asn1SetParser : IAsn1Convertible
{
	
	IAsn1Convertible ReadObject();
}

public interface Asn1OctetStringParser : IAsn1Convertible
{
	
	Stream GetOctetStream();
}

public interface IAsn1ApplicationSpecificParser : IAsn1Convertible
{
	
	IAsn1Convertible ReadObject();
}

public interface Asn1TaggedObjectParser : IAsn1Convertible
{
	
	int TagNo { get; }

	
	IAsn1Convertible GetObjectParser(int tag, bool isExplicit);
}

public interface IAsn1String
{
	/// <summary>Return the string.</summary>
	string GetString();
}
}

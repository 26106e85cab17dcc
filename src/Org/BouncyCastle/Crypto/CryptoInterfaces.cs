using Org.BouncyCastle.Math;

namespace Org.BouncyCastle.Crypto
{
public interface IAsymmetricCipherKeyPairGenerator
{
	
	/// <summary>
	/// Must be called before GenerateKeyPair.
	/// </summary>
	void Init(KeyGenerationParameters parameters);

	
	AsymmetricCipherKeyPair GenerateKeyPair();
}

/// <summary>
/// Init takes this party's private parameters. CalculateAgreement then combines them with the other
/// party's public key.
/// </summary>
public interface IBasicAgreement
{
	/// <summary>
	/// Initialise the agreement engine.
	/// </summary>
	
	void Init(ICipherParameters parameters);

	/// <summary>
	/// Return the field size for the agreement algorithm in bytes.
	/// </summary>
	
	int GetFieldSize();

	/// <summary>
	/// Given a public key from a given party calculate the next
	/// message in the agreement sequence.
	/// </summary>
	
	BigInteger CalculateAgreement(ICipherParameters pubKey);
}
}

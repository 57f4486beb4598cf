using System;

namespace TalraLio.Security.Hashing
{
    /// <summary>
    /// MD5 is first, so default(HashType) is MD5.
    /// </summary>
    public enum HashType
	{
		/// <summary>
		/// MD5 hash generator
		/// </summary>
		MD5,

		/// <summary>
		/// SHA256 hash generator
		/// </summary>
		SHA256
	}

	public interface IHashProvider
	{
		IHash Create( HashType algorithm );
	}

    public interface IHash : IDisposable
    {
        byte[] HashBytes( byte[] bytes );
        byte[] ComputeHash( System.IO.Stream stream );
    }
}

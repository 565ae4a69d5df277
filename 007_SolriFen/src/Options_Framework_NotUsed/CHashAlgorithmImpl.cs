/*
 * Turns strings into Base64 hash text with a given HashAlgorithm, optionally with a salt appended,
 * and checks a string against a stored hash. Instance keeps one shared object and replaces it
 * whenever a different algorithm object is passed. A caller holding an earlier instance keeps the
 * algorithm that instance was made with. CompareHash relies on the salted ComputeHash, which falls
 * back to the unsalted one for an empty salt.
 */
using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Cryptography;
using System.Text;

namespace SolriFen.Options_Framework_NotUsed
{
	internal class CHashAlgorithmImpl : CHashUtility
	{
		static CHashAlgorithmImpl m_HashAlgoImpl;

		public static CHashAlgorithmImpl Instance(HashAlgorithm hashAlgoObject)
		{
			// The check is by reference, so passing a new algorithm object of the same type still
			// creates a new instance.
			if (m_HashAlgoImpl == null || m_HashAlgoImpl.GetAlgorithmObject() != hashAlgoObject)
			{
				m_HashAlgoImpl = new CHashAlgorithmImpl(hashAlgoObject);
			}
			 return m_HashAlgoImpl;
		}

		private HashAlgorithm GetAlgorithmObject()
		{
			return m_HashAlgorithm;
		}

		// private constructor
		private CHashAlgorithmImpl(HashAlgorithm hashAlgoObject) : base(hashAlgoObject)
		{
		}


		public override void ComputeHash(string strInput, out string strHashedString)
		{
			strHashedString = string.Empty;
			try
			{
				byte[] byteInputString = Encoding.UTF8.GetBytes(strInput);
				byte[] byteOutputString = m_HashAlgorithm.ComputeHash(byteInputString);
				// For a 32-byte digest such as SHA-256's, Base64 gives 44 characters ending in one
				// '='.
				strHashedString = Convert.ToBase64String(byteOutputString);
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		public override void ComputeHash(string strInput, string strSaltStream, out string strHashedString)
		{
			strHashedString = null;
			try
			{
				// An empty input is rejected with ArgumentNullException here, while the unsalted
				// overload hashes it.
				if (strInput == string.Empty)	throw new ArgumentNullException();
				byte[] byteInputString = Encoding.UTF8.GetBytes(strInput);
				byte[] byteSaltStream;
				// A null salt is not equal to the empty string, so it reaches GetBytes, which
				// throws. Only an exactly empty salt gives the unsalted result.
				if (strSaltStream != string.Empty)
				{
					byteSaltStream = Encoding.UTF8.GetBytes(strSaltStream);
				}
				else
				{
					ComputeHash(strInput, out strHashedString);
					return;
				}
				// Input bytes come first, then salt bytes: input "ab" with salt "xy" hashes the
				// four bytes of "abxy".
				byte[] InputStream = new byte[byteInputString.Length + byteSaltStream.Length];
				int i;
				for (i = 0; i < byteInputString.Length;i++ )
				{
					InputStream[i] = byteInputString[i];
				}
				for (i = 0; i < byteSaltStream.Length; i++)
				{
					InputStream[byteInputString.Length + i] = byteSaltStream[i];
				}

				byte[] byteOutputString = m_HashAlgorithm.ComputeHash(InputStream);
				strHashedString = Convert.ToBase64String(byteOutputString);
			}
			catch (Exception e)
			{
				throw e;
			}

		}

		/// <summary>
		/// Hashes the input with the salt, as ComputeHash does, and compares the result with the
		/// stored hash: Pass when they are equal, Fail otherwise.
		/// </summary>
		public void CompareHash(string strInput, string strSaltStream, string strHashedString, ref Constants.Result enumResult)
		{
			string strComputedHash;
			ComputeHash(strInput, strSaltStream, out strComputedHash);
			// If ComputeHash throws, for example on an empty input, the exception leaves this
			// method and enumResult keeps its previous value.
			enumResult = (strComputedHash == strHashedString) ? Constants.Result.Pass : Constants.Result.Fail;
		}

		void GetHashSize(out int iHashSize)
		{
			iHashSize = 0;
			// A missing algorithm throws before the lookup, with iHashSize already set to 0.
			if (m_HashAlgorithm == null)
			{
				throw new NullReferenceException();
			}
			try
			{
				// The size in bits is chosen from the type name that ToString returns. Only the
				// four managed SHA classes are matched, and any other type gets 128.
				switch (m_HashAlgorithm.ToString())
				{
					case "System.Security.Cryptography.SHA1Managed":
						iHashSize = 160;
						break;
					case "System.Security.Cryptography.SHA256Managed":
						iHashSize = 256;
						break;
					case "System.Security.Cryptography.SHA384Managed":
						iHashSize = 384;
						break;
					case "System.Security.Cryptography.SHA512Managed":
						iHashSize = 512;
						break;
					default:
						iHashSize = 128;
						break;
				}
			}
			catch (Exception e)
			{
				throw e;
			}

		}
	}
}

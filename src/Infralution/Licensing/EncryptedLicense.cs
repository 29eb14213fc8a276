using System;
using System.ComponentModel;

namespace Infralution.Licensing
{
	/// <summary>
	/// Extends License to hold the license key, product info and serial number 
	/// </summary>
	class EncryptedLicense : License
	{
		#region Fields
		string _key;
		ushort _serialNo;
		string _productInfo;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructs an encrypted license
		/// </summary>
		/// <param name="key">the License Key</param>
		/// <param name="serialNo">the License serial number</param>
		/// <param name="productInfo">optional product info</param>
		public EncryptedLicense(string key, ushort serialNo, string productInfo)
		{
			_key = key;
			_serialNo = serialNo;
			_productInfo = productInfo;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// The License Key
		/// </summary>
		public override string LicenseKey
		{
			get { return _key; }
		}
		/// <summary>
		/// Optional Product information 
		/// </summary>
		public string ProductInfo
		{
			get { return _productInfo; }
		}
		/// <summary>
		/// The License serial number
		/// </summary>
		public ushort SerialNo
		{
			get { return _serialNo; }
		}
		/// <summary>
		/// Release all resources
		/// </summary>
		public override void Dispose()
		{
		}
		/// <summary>
		/// Generate a checksum for a license key.  The checksum is a three digit number in the range 0-999
		/// </summary>
		/// <param name="input">the input string to generate the checksum for</param>
		/// <returns>the checksum</returns>
		static public string Checksum(string input)
		{
			// A null input gives "0". An empty input keeps the seed 5381 and gives "381".
			int hash = input == null ? 0 : HashString(input);
			// C# remainder keeps the sign of the hash, so the range is -999..999 before Abs, and
			// Abs cannot overflow here. ToString does no zero padding, so 42 gives "42", not
			// "042".
			hash = System.Math.Abs(hash % 1000);
			return hash.ToString();
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Shift-and-xor string hash over 16 bit chars
		/// </summary>
		private static int HashString(string szStr)
		{
			int hash = 5381;

			for (int i=0; i<szStr.Length; ++i)
			{
				int c = szStr[i];
				// This is hash * 33 xor the char code. Overflow wraps silently unless the build
				// turns on checked arithmetic.
				hash = ((hash << 5) + hash) ^ c;
			}
			return hash;
		}
		#endregion


	}
}

/*
 * Reads and writes a tree of cNode objects as a binary file. The file is an 8-byte plain header,
 * giving the version and the checksum, compression and encryption modes, followed by a body of
 * tagged nodes and values. Save and Load first set mHeader and pick mStream, which is either the
 * file stream or a BZip2 encoder/decoder over it, then reset the running checksum and key position
 * before walking the tree. Body bytes other than the final end-of-file marker pass through the
 * one-byte Write or Read, which apply the rotating XOR key and fold the plaintext into an XOR-8
 * checksum, so every helper shares that state and must run in stream order. Each group node ends
 * with an end marker and, under XOR-8, a checksum byte, after which the checksum restarts.
 */
namespace Brisavel.MX.FileIo.Providers {
	using System;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using Brisavel.MX;
	using Brisavel.MX.Data;
	using Brisavel.MX.FileIo.Compression.Bzip2;

	/// <summary>
	/// One instance holds all per-file state in its fields, so a Load, Save or Validate on an
	/// instance must not overlap with another call on the same instance.
	/// </summary>
	public class cFileNodeProviderMxf: cFileNodeProvider {

		private const int BUFFER_SIZE = 0x1000;

		#region [ Private Fields ]

		/// <summary>
		/// Running XOR of the plaintext bytes since the last reset. It is reset at the start of
		/// Load and Save, and after each group node's checksum byte.
		/// </summary>
		private byte mChecksum8;

		/// <summary>
		/// Key for rotational encryption, copied from the file object before the body is processed.
		/// </summary>
		private ulong mEncryptionKey64;

		/// <summary>
		/// Bit shift that selects the key byte for the next body byte. It cycles 0, 8, ..., 56 and
		/// wraps to 0, so body byte n is XORed with key byte n mod 8, counted from the least
		/// significant end.
		/// </summary>
		private int mEncryptionMask;

		/// <summary>
		/// Modes of the file being handled. ReadHeader or Save fills it before any body byte moves,
		/// because Read and Write branch on its checksum and encryption fields.
		/// </summary>
		private sMxfHeader mHeader;

		/// <summary>
		/// Body stream: the file stream itself, or a BZip2 encoder/decoder wrapping it. The header
		/// is never sent through it.
		/// </summary>
		private System.IO.Stream mStream;

		#endregion

		#region [ Private Constants ]

		//'Header (8 bytes):
		//'     * (3 bytes)       - "mxf"
		//'     * (1 byte)        - $1B Escape.
		//'     * (1 byte)        - $01 File version high.
		//'     * (1 byte)        - $02 File version low.
		//'     * (1 byte)        - Checksum and compression mode.
		//'                                  bits 0-3: Checksum mode
		//'                                      0: No checksum.
		//'                                      1: 8 bits XOR checksum.
		//'                                  bits 4-7: Compression mode
		//'                                      0: No compression.
		//'                                     16: BZip2Encoding.
		//'     * (1 byte)        - Data encryption mode.
		//'                                  bits 0-3: Encryption mode
		//'                                      0: No encryption.
		//'                                      1: Rotational encryption.

		private const byte COMPRESSION = 0xF0;
		/// <summary>
		/// Header byte 6 keeps the checksum mode in its low nibble and the compression mode in its
		/// high nibble, so these values are tested after masking with 0x0F or 0xF0.
		/// </summary>
		private const byte COMPRESSION_NONE = 0x00;
		private const byte COMPRESSION_BZIP2 = 0x10;
		private const byte CHECKSUM = 0x0F;
		private const byte CHECKSUM_NONE = 0x00;
		private const byte CHECKSUM_XOR8 = 0x01;
		private const byte ENCRYPTION = 0x0F;
		private const byte ENCRYPTION_NONE = 0x00;
		private const byte ENCRYPTION_ROTKEY64 = 0x01;

		//'Node Type
		//' bits 0-3  (4 bits) - Size of the name length (1: 8 bits, 2: 16 bits, 3: 24 bits, 4: 32 bits)
		//' bits 4-7  (4 bits) - Node kind
		//'                              0001: Begin of node
		//'                              0010: Begin of node with data
		//'                              0011: End of node
		//'                              0100: Data node
		//'                              0101: End of file

		private const byte NODE_INVALID = 0x00;
		/// <summary>
		/// The high nibble gives the node kind. The specific codes add a low nibble of 1 to 4,
		/// telling whether the name length that follows is 8, 16, 24 or 32 bits; WriteAsciiStr
		/// produces them by adding 1 to 4 to the kind.
		/// </summary>
		private const byte NODE_BEGIN = 0x10;
		private const byte NODE_BEGINDATA = 0x20;
		private const byte NODE_END = 0x30;
		private const byte NODE_DATA = 0x40;

		private const byte NODE_BEGIN8 = 0x11;
		private const byte NODE_BEGIN16 = 0x12;
		private const byte NODE_BEGIN24 = 0x13;
		private const byte NODE_BEGIN32 = 0x14;

		private const byte NODE_BEGINDATA8 = 0x21;
		private const byte NODE_BEGINDATA16 = 0x22;
		private const byte NODE_BEGINDATA24 = 0x23;
		private const byte NODE_BEGINDATA32 = 0x24;

		private const byte NODE_DATA8 = 0x41;
		private const byte NODE_DATA16 = 0x42;
		private const byte NODE_DATA24 = 0x43;
		private const byte NODE_DATA32 = 0x44;

		/// <summary>
		/// Written once after the root node on Save. Meeting it where a node is expected while
		/// loading raises an error.
		/// </summary>
		private const byte NODE_EOF = 0x50;

		//Value Type
		//' bits 0-3  (4 bits) - Data length (0000: Null, 1000: 64 bits)
		//' bits 4-7  (4 bits) - Data group type

		private const byte DATA_INVALID = 0x00; //'Null value.

		//'               Empty date
		private const byte DATA_DATEEMPTY = 0x10;

		private const byte DATA_BOOLTRUE = 0x11; //'Boolean true.
		private const byte DATA_BOOLFALSE = 0x12; //'Boolean false.

		//'              Time (length 24 bits)
		private const byte DATA_TIME = 0x13;

		//'              Date (length 32 bits)
		private const byte DATA_DATE = 0x14;

		//'              Date and time (length 56 bits)
		private const byte DATA_DATETIME = 0x17;

		//'              ARGB value (length 32 bits)
		private const byte DATA_COLOR = 0x1F;

		//' 0010 xxxx: Positive numbers
		//'              Positive 8 bits integer.
		//'              Positive 16 bits integer.
		//'              Positive 24 bits integer.
		//'              Positive 32 bits integer.
		//'              Positive 48 bits integer.
		//'              Positive 64 bits integer.

		private const byte DATA_POS = 0x20;
		/// <summary>
		/// The low nibble is the byte count of the big-endian magnitude that follows: 1, 2, 3, 4, 6
		/// or 8, matching the offsets added in the WriteWord helpers.
		/// </summary>
		private const byte DATA_POS8 = 0x21;
		private const byte DATA_POS16 = 0x22;
		private const byte DATA_POS24 = 0x23;
		private const byte DATA_POS32 = 0x24;
		private const byte DATA_POS48 = 0x26;
		private const byte DATA_POS64 = 0x28;

		//' 0011 xxxx: Negative numbers
		//'              Negative 8 bits integer.
		//'              Negative 16 bits integer.
		//'              Negative 24 bits integer.
		//'              Negative 32 bits integer.
		//'              Negative 48 bits integer.
		//'              Negative 64 bits integer.

		private const byte DATA_NEG = 0x30;
		/// <summary>
		/// Negative numbers store their magnitude. For example, -5 is written as 0x31 0x05, and
		/// ReadWord(-8) negates the 5 back.
		/// </summary>
		private const byte DATA_NEG8 = 0x31;
		private const byte DATA_NEG16 = 0x32;
		private const byte DATA_NEG24 = 0x33;
		private const byte DATA_NEG32 = 0x34;
		private const byte DATA_NEG48 = 0x36;
		private const byte DATA_NEG64 = 0x38;
		/// <summary>
		/// For strings and raw arrays the low nibble is the width code of the length prefix, 1 to 4
		/// for 8 to 32 bits. Wide strings store two big-endian bytes per character.
		/// </summary>
		private const byte DATA_ASCIISTR = 0x40; //'ASCII String.
		private const byte DATA_ASCIISTR8 = 0x41; //'8 bits: String length
		private const byte DATA_ASCIISTR16 = 0x42; //'16 bits: String length
		private const byte DATA_ASCIISTR24 = 0x43; //'24 bits: String length
		private const byte DATA_ASCIISTR32 = 0x44; //'32 bits: String length
		private const byte DATA_WIDESTR8 = 0x51; //'Wide string, 8 bits: String length
		private const byte DATA_WIDESTR16 = 0x52; //'16 bits: String length
		private const byte DATA_WIDESTR24 = 0x53; //'24 bits: String length
		private const byte DATA_WIDESTR32 = 0x54; //'32 bits: String length
		private const byte DATA_BIN = 0x60; //'Raw data array.
		private const byte DATA_BIN8 = 0x61; //'8 bits: Array bytes length
		private const byte DATA_BIN16 = 0x62; //'16 bits: Array bytes length
		private const byte DATA_BIN24 = 0x63; //'24 bits: Array bytes length
		private const byte DATA_BIN32 = 0x64; //'32 bits: Array bytes length
		/// <summary>
		/// A character below 256 takes one byte after 0x71; any other takes two big-endian bytes
		/// after 0x72.
		/// </summary>
		private const byte DATA_ASCIICHAR = 0x71; //'ASCII character
		private const byte DATA_WIDECHAR = 0x72; //'Wide character

		#endregion

		#region [ Public Methods ]

		/// <summary>
		/// Rebuilds File.Data from the file: clears it, checks the header, then reads the root's
		/// type byte and decodes the whole tree under it. The trailing end-of-file marker is not
		/// read. Progress is reported as 0 and then 10000, even when an exception escapes.
		/// </summary>
		public override void Load(cNodeFile File) {
			if (OnProgress != null) OnProgress(null, 0);
			File.Data.Clear();
			var currentStream = new FileStream(File.Name, FileMode.Open, FileAccess.Read, FileShare.Read);
			try {
				ReadHeader(currentStream);
				if (!mHeader.IsValid) {
					throw new eInvalidFileVersion(File.Name, mHeader.VersionMajor, mHeader.VersionMinor);
				}
				// Only major version 1 is accepted; any minor version is read.
				if (mHeader.VersionMajor > 1) {
					throw new eInvalidFileVersion(File.Name, mHeader.VersionMajor, mHeader.VersionMinor);
				}
				try {
					switch (mHeader.Compression) {
						case tFileCompression.BZip2: {
							// The file stream is already past the 8 header bytes, so the remaining
							// Length - 8 bytes are the compressed body, buffered in memory for the
							// decoder.
							var _data = new byte[currentStream.Length - 8];
							currentStream.Read(_data, 0, _data.Length);
							mStream = new cBzip2Decoder(new MemoryStream(_data));
						} break;
						default: {
							mStream = currentStream;
						} break;
					}
					// Checksum and key position start from zero at the first body byte, matching
					// how Save writes them.
					mChecksum8 = 0;
					mEncryptionMask = 0;
					mEncryptionKey64 = File.EncryptionKey;
					// The inner Read() supplies the root's node-type byte, which the
					// three-argument Read dispatches on to fill File.Data.
					Read(File.Data, Read(), null);
				} finally {
					mStream.Close();
				}
			} finally {
				currentStream.Close();
				if (OnProgress != null) OnProgress(null, 10000);
			}
		}

		/// <summary>
		/// Writes File.Data: the uncompressed header first, then the body through mStream, then a
		/// bare end-of-file byte. FileMode.Create truncates any existing file.
		/// </summary>
		public override void Save(cNodeFile File) {
			if (OnProgress != null) OnProgress(null, 0);
			var currentStream = new FileStream(File.Name, FileMode.Create, FileAccess.Write, FileShare.None);
			try {
				currentStream.SetLength(0);

				// mHeader is rebuilt from the file object's settings so that WriteHeader and the
				// per-byte Write use the same modes.
				mHeader = new sMxfHeader();
				mHeader.Checksum = File.Checksum;
				mHeader.Compression = File.Compression;
				mHeader.Encryption = File.Encryption;
				WriteHeader(currentStream);

				try {
					switch (mHeader.Compression) {
						case tFileCompression.BZip2: {
							// The header stream is closed and the file reopened for appending, so
							// the encoder's output starts right after the 8 header bytes.
							currentStream.Close();
							currentStream = new FileStream(File.Name, FileMode.Append, FileAccess.Write, FileShare.None);
							mStream = new cBzip2Encoder(currentStream);
						} break;
						default: {
							mStream = currentStream;
						} break;
					}
					mChecksum8 = 0;
					mEncryptionKey64 = File.EncryptionKey;
					mEncryptionMask = 0;
					Write(File.Data);
					// The marker goes straight to mStream, bypassing Write, so it is neither
					// encrypted nor added to the checksum.
					mStream.WriteByte(NODE_EOF);
				} finally {
					mStream.Close();
				}

			} finally {
				currentStream.Close();
				if (OnProgress != null) OnProgress(null, 10000);
			}
		}

		/// <summary>
		/// Checks only the header, by the same rules as Load. Any exception, including failure to
		/// open the file, gives false. It overwrites mHeader.
		/// </summary>
		public override bool Validate(cNodeFile File) {
			try {
				var currentStream = new FileStream(File.Name, FileMode.Open, FileAccess.Read, FileShare.Read);
				try {
					ReadHeader(currentStream);
					if (!mHeader.IsValid) {
						throw new eInvalidFileVersion(File.Name, mHeader.VersionMajor, mHeader.VersionMinor);
					}
					if (mHeader.VersionMajor > 1) {
						throw new eInvalidFileVersion(File.Name, mHeader.VersionMajor, mHeader.VersionMinor);
					}
					return true;
				} finally {
					currentStream.Close();
				}
			} catch {
				return false;
			}
		}

		#endregion

		#region [ Private Methods ]

		/// <summary>
		/// Reads one body byte, decrypts it, then folds the decrypted value into the checksum.
		/// Running out of data throws EndOfStreamException. Example: with key byte 0x5A at the
		/// current position, a stored 0x33 becomes 0x69.
		/// </summary>
		private byte Read() {
			var data = mStream.ReadByte();
			if (data < 0) {
				throw new EndOfStreamException();
			}
			byte value = (byte)data;
			switch (mHeader.Encryption) {
				case tFileEncryption.RotKey64: {
					value = (byte)(value ^ (int)(mEncryptionKey64 >> mEncryptionMask
							& (long)0xFF));
					mEncryptionMask += 8;
					// After the shift 56 is used the counter becomes 64 and wraps to 0, so the
					// eight key bytes repeat.
					if (mEncryptionMask > 56) mEncryptionMask = 0;
				}
				break;
			}
			switch (mHeader.Checksum) {
				case tFileChecksum.Xor8: {
					mChecksum8 = (byte)(mChecksum8 ^ value);
				}
				break;
			}
			return value;
		}
		/// <summary>
		/// Reads a group's child nodes until the end marker, then checks the group's checksum. The
		/// end marker itself comes through Read, so it is part of the checksum.
		/// </summary>
		private void Read(cNode Node) {
			cNode _node;
			byte _type = Read();
			while (_type != NODE_END) {
				// Each child starts empty; the three-argument Read fills in its name and value.
				_node = new cNode("", null, true);
				Read(_node, _type, Node);
				Node.Add(_node);
				_type = Read();
			}
			ReadChecksum();
		}
		/// <summary>
		/// Decodes one node whose type byte has already been read. A data node gets a name and a
		/// value; a group node gets a name, a value for the BEGINDATA kinds, and its children
		/// through Read(Node). Data nodes set Root to false, while group nodes keep the value given
		/// at construction. Unknown type bytes throw with the code in hex.
		/// </summary>
		private void Read(cNode Node, byte Type, cNode Parent) {
			switch (Type) {
				case NODE_DATA8: {
					Node.Name = ReadAsciiStr(8);
					Node.Root = false;
					Node.Value = ReadValue(Node.Name);
				}
				break;
				case NODE_DATA16: {
					Node.Name = ReadAsciiStr(16);
					Node.Root = false;
					Node.Value = ReadValue(Node.Name);
				}
				break;
				case NODE_DATA24: {
					Node.Name = ReadAsciiStr(24);
					Node.Root = false;
					Node.Value = ReadValue(Node.Name);
				}
				break;
				case NODE_DATA32: {
					Node.Name = ReadAsciiStr(32);
					Node.Root = false;
					Node.Value = ReadValue(Node.Name);
				}
				break;
				case NODE_EOF: {
					throw new System.Exception("End of file reached.");
				}
				case NODE_BEGIN8: {
					Node.Name = this.ReadAsciiStr(8);
					Read(Node);
				}
				break;
				case NODE_BEGIN16: {
					Node.Name = this.ReadAsciiStr(16);
					Read(Node);
				}
				break;
				case NODE_BEGIN24: {
					Node.Name = this.ReadAsciiStr(24);
					Read(Node);
				}
				break;
				case NODE_BEGIN32: {
					Node.Name = this.ReadAsciiStr(32);
					Read(Node);
				}
				break;
				case NODE_BEGINDATA8: {
					Node.Name = ReadAsciiStr(8);
					Node.Value = ReadValue(Node.Name);
					Read(Node);
				}
				break;
				case NODE_BEGINDATA16: {
					Node.Name = ReadAsciiStr(16);
					Node.Value = ReadValue(Node.Name);
					Read(Node);
				}
				break;
				case NODE_BEGINDATA24: {
					Node.Name = ReadAsciiStr(24);
					Node.Value = ReadValue(Node.Name);
					Read(Node);
				}
				break;
				case NODE_BEGINDATA32: {
					Node.Name = ReadAsciiStr(32);
					Node.Value = ReadValue(Node.Name);
					Read(Node);
				}
				break;
				default: {
					throw new System.Exception("Invalid node type (Type=0x" + Convert.ToString(Type, 16) + ") !");
				}
			}
		}
		/// <summary>
		/// Under XOR-8, compares the running checksum with the next stored byte. C# evaluates
		/// mChecksum8 before calling Read, so the comparison uses the value from before the stored
		/// byte is folded in. The checksum is then reset for the next group.
		/// </summary>
		private void ReadChecksum() {
			switch (mHeader.Checksum) {
				case tFileChecksum.Xor8: {
					if (mChecksum8 != Read()) {
						throw new System.Exception("Invalid checksum.");
					}
				}
				break;
			}
			mChecksum8 = 0;
		}
		/// <summary>
		/// Parses the 8 raw header bytes into a new mHeader. It leaves IsValid false and returns
		/// early on a short read, a wrong signature or an unknown mode nibble. The version bytes
		/// are stored before the mode checks, so an invalid header may still carry them. These
		/// bytes are neither decrypted nor checksummed.
		/// </summary>
		private void ReadHeader(Stream Stream) {
			mHeader = new sMxfHeader();

			byte[] _header = new byte[8];
			if (Stream.Read(_header, 0, 8) < 8) return;

			if (_header[0] != 0x6D) return; //'m
			if (_header[1] != 0x78) return; //'x
			if (_header[2] != 0x66) return; //'f
			if (_header[3] != 0x1B) return; //'Escape

			mHeader.VersionMajor = _header[4];
			mHeader.VersionMinor = _header[5];

			switch (_header[6] & 0x0F) {
				case CHECKSUM_NONE: {
					mHeader.Checksum = tFileChecksum.None;
				}
				break;
				case CHECKSUM_XOR8: {
					mHeader.Checksum = tFileChecksum.Xor8;
				}
				break;
				default: {
					return;
				}
			}

			switch (_header[6] & 0xF0) {
				case COMPRESSION_NONE: {
					mHeader.Compression = tFileCompression.None;
				}
				break;
				case COMPRESSION_BZIP2: {
					mHeader.Compression = tFileCompression.BZip2;
				}
				break;
				default: {
					return;
				}
			}

			// Only the low nibble of byte 7 is checked; its high nibble is ignored.
			switch (_header[7] & 0x0F) {
				case ENCRYPTION_NONE: {
					mHeader.Encryption = tFileEncryption.None;
				}
				break;
				case ENCRYPTION_ROTKEY64: {
					mHeader.Encryption = tFileEncryption.RotKey64;
				}
				break;
				default: {
					return;
				}
			}
			mHeader.IsValid = true;
		}
		/// <summary>
		/// Reads a value type byte and decodes the value that follows; Name is used only in the
		/// error message. Unsigned values come back as byte, ushort, uint or ulong and negatives as
		/// signed integers. An empty date comes back as DateTime.MinValue without time-zone
		/// conversion.
		/// </summary>
		private object ReadValue(string Name) {
			var _type = Read();
			switch (_type) {
				case DATA_INVALID: {
					return null;
				}
				case DATA_ASCIISTR8: {
					return ReadAsciiStr(8);
				}
				case DATA_ASCIISTR16: {
					return ReadAsciiStr(16);
				}
				case DATA_ASCIISTR24: {
					return ReadAsciiStr(24);
				}
				case DATA_ASCIISTR32: {
					return ReadAsciiStr(32);
				}
				case DATA_BOOLFALSE: {
					return false;
				}
				case DATA_BOOLTRUE: {
					return true;
				}
				case DATA_COLOR: {
					return ReadColor();
				}
				case DATA_DATE: {
					return ReadDate();
				}
				case DATA_DATEEMPTY: {
					return DateTime.MinValue;
				}
				case DATA_DATETIME: {
					return ReadDateTime();
				}
				case DATA_TIME: {
					return ReadTime();
				}
				case DATA_NEG8: {
					return ReadWord(-8);
				}
				case DATA_NEG16: {
					return ReadWord(-16);
				}
				case DATA_NEG24: {
					return ReadWord(-24);
				}
				case DATA_NEG32: {
					return ReadWord(-32);
				}
				case DATA_NEG48: {
					return ReadWord(-48);
				}
				case DATA_NEG64: {
					return ReadWord(-64);
				}
				case DATA_POS8: {
					return Read();
				}
				case DATA_POS16: {
					return ReadWord(16);
				}
				case DATA_POS24: {
					return ReadWord(24);
				}
				case DATA_POS32: {
					return ReadWord(32);
				}
				case DATA_POS48: {
					return ReadWord(48);
				}
				case DATA_POS64: {
					return ReadWord(64);
				}
				case DATA_WIDESTR8: {
					return ReadWideStr(8);
				}
				case DATA_WIDESTR16: {
					return this.ReadWideStr(16);
				}
				case DATA_WIDESTR24: {
					return this.ReadWideStr(24);
				}
				case DATA_WIDESTR32: {
					return this.ReadWideStr(32);
				}
				case DATA_BIN8: {
					return ReadBytes(8);
				}
				case DATA_BIN16: {
					return ReadBytes(16);
				}
				case DATA_BIN24: {
					return ReadBytes(24);
				}
				case DATA_BIN32: {
					return ReadBytes(32);
				}
				case DATA_ASCIICHAR: {
					return (char)Read();
				}
				case DATA_WIDECHAR: {
					// Two big-endian bytes are read as a ushort and converted to a character.
					return (char)Convert.ToUInt16(ReadWord(16));
				}
				default: {
					throw new System.Exception("Invalid value type (Name='" + Name + "', Type=" + _type + "').");
				}
			}
		}
		/// <summary>
		/// Reads a length prefix of Size bits, treating any size other than 8, 16 or 24 as 32. It
		/// then reads that many bytes, mapping each to the character with the same code, 0 to 255.
		/// </summary>
		private string ReadAsciiStr(int Size) {
			int _length;
			switch (Size) {
				case 8: {
					_length = Convert.ToInt32(ReadWord(8));
				}
				break;
				case 16: {
					_length = Convert.ToInt32(ReadWord(16));
				}
				break;
				case 24: {
					_length = Convert.ToInt32(ReadWord(24));
				}
				break;
				default: {
					_length = Convert.ToInt32(ReadWord(32));
				}
				break;
			}
			StringBuilder _array = new StringBuilder(_length);
			for (int _index = 0; _index < _length; _index++) {
				_array.Append(Convert.ToChar(Read()));
			}
			return _array.ToString();
		}
		/// <summary>
		/// Same length-prefix rule as ReadAsciiStr. For example, prefix 0x00 0x03 under Size 16
		/// makes it read 3 raw bytes.
		/// </summary>
		private byte[] ReadBytes(int Size) {
			int _length;
			switch (Size) {
				case 8: {
					_length = Convert.ToInt32(ReadWord(8));
				}
				break;
				case 16: {
					_length = Convert.ToInt32(ReadWord(16));
				}
				break;
				case 24: {
					_length = Convert.ToInt32(ReadWord(24));
				}
				break;
				default: {
					_length = Convert.ToInt32(ReadWord(32));
				}
				break;
			}
			byte[] _array = new byte[_length];
			for (int _index = 0; _index < _length; _index++) {
				_array[_index] = Read();
			}
			return _array;
		}
		private Color ReadColor() {
			// C# evaluates arguments left to right, so the bytes are taken in the stored order A,
			// R, G, B.
			return Color.FromArgb(Read(), Read(), Read(), Read());
		}
		/// <summary>
		/// Reads the year as 16 bits, then the month and day bytes, in argument order. The stored
		/// values are UTC. The new DateTime has unspecified kind, which ToLocalTime treats as UTC
		/// when converting to local time.
		/// </summary>
		private DateTime ReadDate() {
			int _year = Convert.ToInt16(ReadWord(16));
			return new DateTime(_year, Read(), Read()).ToLocalTime();
		}
		private DateTime ReadDateTime() {
			int _year = Convert.ToInt16(ReadWord(16));
			// Reads six fields in stored order: year, month, day, hour, minute, second. Fractions
			// of a second are not stored.
			return new DateTime(_year, Read(), Read(), Read(), Read(), Read()).ToLocalTime();
		}
		private DateTime ReadTime() {
			// Time-only values get 1 January of year 1 as their date.
			return new DateTime(1, 1, 1, Read(), Read(), Read()).ToLocalTime();
		}
		/// <summary>
		/// Reads a length prefix, then two big-endian bytes per character.
		/// </summary>
		private string ReadWideStr(int Size) {
			int _length;
			switch (Size) {
				case 8: {
					_length = Read();
				}
				break;
				case 16: {
					_length = Convert.ToInt32(ReadWord(16));
				}
				break;
				case 24: {
					_length = Convert.ToInt32(ReadWord(24));
				}
				break;
				default: {
					_length = Convert.ToInt32(ReadWord(32));
				}
				break;
			}
			StringBuilder _wide = new StringBuilder(_length);
			for (int Index = 0; Index < _length; Index++) {
				_wide.Append(Convert.ToChar(ReadWord(16)));
			}
			return _wide.ToString();
		}
		/// <summary>
		/// Reads a big-endian unsigned integer of |Size| bits (8, 16, 24, 32, 48 or 64) and boxes
		/// it. Positive sizes give byte, ushort, uint or ulong; negative sizes return the negated
		/// magnitude as a signed value. Example: Size 24 with bytes 0x01 0x11 0x70 reads 0x011170 =
		/// 70000 as a uint. Unlisted sizes return null.
		/// </summary>
		private object ReadWord(int Size) {
			int _size = Size < 0 ? -Size : Size;
			ulong _value = 0;
			if (_size > 48) {
				_value += (ulong)Read() << 56;
				_value += (ulong)Read() << 48;
			}
			if (_size > 32) {
				_value += (ulong)Read() << 40;
				_value += (ulong)Read() << 32;
			}
			if (_size > 24) _value += (ulong)Read() << 24;
			if (_size > 16) _value += (ulong)Read() << 16;
			if (_size > 8) _value += (ulong)Read() << 8;
			_value += Read();
			switch (Size) {
				case 8: {
					return (byte)_value;
				}
				case 16: {
					return (ushort)_value;
				}
				case 24: {
					return (uint)_value;
				}
				case 32: {
					return (uint)_value;
				}
				case 48: {
					return _value;
				}
				case 64: {
					return _value;
				}
				case -8: {
					// A magnitude above 127 does not fit an sbyte, so it is negated as a short.
					// For example, -200 is stored as 0xC8 and read back as -200.
					return (_value > 127) ? -(short)_value : -(sbyte)_value;
				}
				case -16: {
					// Magnitudes above 32767 are negated as an int rather than a short.
					return (_value > 32767) ? -(int)_value : -(short)_value;
				}
				case -24: {
					return -(int)_value;
				}
				case -32: {
					// Magnitudes beyond the int range are negated as a long.
					return (_value > 2147483647) ? -(long)_value : -(int)_value;
				}
				case -48: {
					return -(long)_value;
				}
				case -64: {
					return -(long)_value;
				}
				default: {
					return null;
				}
			}
		}

		/// <summary>
		/// Writes one body byte. It folds the plaintext into the checksum first, then encrypts with
		/// the current key byte. This mirrors Read's decrypt-then-checksum order, so both sides
		/// checksum the same plaintext.
		/// </summary>
		private void Write(byte Value) {
			switch (mHeader.Checksum) {
				case tFileChecksum.Xor8: {
					mChecksum8 = (byte)(mChecksum8 ^ Value);
				}
				break;
			}
			switch (mHeader.Encryption) {
				case tFileEncryption.RotKey64: {
					Value = (byte)(Value ^ (int)(mEncryptionKey64 >> mEncryptionMask
							& (long)0xFF));
					mEncryptionMask += 8;
					if (mEncryptionMask > 56) mEncryptionMask = 0;
				}
				break;
			}
			mStream.WriteByte(Value);
		}
		/// <summary>
		/// Encodes a node. With children it becomes a group: a BEGIN header, or BEGINDATA plus the
		/// value when Value is not null, then the children, an end marker through Write, and the
		/// checksum byte. Without children it becomes a data node, whose value may be null.
		/// Example: a childless node "ab" with value 5 is written as 0x41 0x02 'a' 'b' 0x21 0x05.
		/// </summary>
		private void Write(cNode Data) {
			if (Data.Count > 0) {
				if (Data.Value == null) {
					WriteAsciiStr(Data.Name, NODE_BEGIN);
				} else {
					WriteAsciiStr(Data.Name, NODE_BEGINDATA);
					WriteValue(Data.Value);
				}
				for (int _index = 0; _index < Data.Count; _index++) {
					Write(Data[_index]);
				}
				Write(NODE_END);
				WriteChecksum();
			} else {
				WriteAsciiStr(Data.Name, NODE_DATA);
				WriteValue(Data.Value);
			}
		}
		/// <summary>
		/// Writes the running checksum through Write, so the checksum byte is itself encrypted and
		/// folded in, then resets it. The reader's ReadChecksum consumes the same byte. Without
		/// XOR-8 nothing is written, but the reset still happens.
		/// </summary>
		public void WriteChecksum() {
			switch (mHeader.Checksum) {
				case tFileChecksum.Xor8: {
					Write(mChecksum8);
				}
				break;
			}
			mChecksum8 = 0;
		}
		/// <summary>
		/// Always writes version 1.2. Byte 6 combines the checksum nibble with the BZip2 flag added
		/// into the high nibble; for example, XOR-8 with BZip2 gives 0x11.
		/// </summary>
		private void WriteHeader(Stream Stream) {
			byte[] _header = new byte[8];
			_header[0] = 0x6D; //'m
			_header[1] = 0x78; //'x
			_header[2] = 0x66; //'f
			_header[3] = 0x1B; //'Escape
			_header[4] = 1; //'VersionMajor
			_header[5] = 2; //'VersionMinor
			switch (mHeader.Checksum) {
				case tFileChecksum.Xor8: {
					_header[6] = CHECKSUM_XOR8;
				}
				break;
				default: {
					_header[6] = CHECKSUM_NONE;
				}
				break;
			}
			switch (mHeader.Compression) {
				case tFileCompression.BZip2: {
					_header[6] += COMPRESSION_BZIP2;
				}
				break;
			}
			switch (mHeader.Encryption) {
				case tFileEncryption.RotKey64: {
					_header[7] = ENCRYPTION_ROTKEY64;
				}
				break;
				default: {
					_header[7] = ENCRYPTION_NONE;
				}
				break;
			}
			Stream.Write(_header, 0, 8);
		}
		/// <summary>
		/// Chooses the value type from the runtime type. A float or double holding a whole number
		/// is written as an integer: Convert.ToInt64 rounds, and the comparison keeps only exact
		/// matches. So 2.0 becomes 2 and is written 0x21 0x02, while 2.5 fails the comparison and,
		/// like every unlisted type, is written through ToString. Overflowing conversions are
		/// swallowed and leave the value unchanged.
		/// </summary>
		private void WriteValue(object Value) {
			if (Value is float) {
				try {
					var val = Convert.ToInt64(Value);
					if (val == (float)Value) Value = val;
				} catch { }
			}
			if (Value is double) {
				try {
					var val = Convert.ToInt64(Value);
					if (val == (double)Value) Value = val;
				} catch { }
			}
			if (Value == null) {
				WriteNull();
			} else if (Value is bool) {
				WriteBool((bool)Value);
			} else if (Value is byte[]) {
				WriteBytes((byte[])Value, DATA_BIN);
			} else if (Value is char) {
				WriteChar((char)Value);
			} else if (Value is Color) {
				WriteColor((Color)Value);
			} else if (Value is DateTime) {
				// Typed=true lets WriteDateTime choose among the empty-date, date, time and
				// date-time codes.
				WriteDateTime((DateTime)Value, true);
			} else if (Value is sbyte || Value is short || Value is int || Value is long) {
				WriteInt(Convert.ToInt64(Value));
			} else if (Value is byte ||
				Value is ushort || Value is uint || Value is ulong) {
				WriteWord(Convert.ToUInt64(Value), DATA_POS);
			} else {
				String val = Value.ToString();
				// Any one-character text is written as a character value, so it reads back as a
				// char, not a string.
				if (val.Length == 1) {
					WriteChar(val[0]);
				} else {
					// Text whose characters are all at most 127 is stored one byte per character;
					// otherwise it is stored as a wide string.
					Boolean _ascii = true;
					for (int _index = 0; _index < val.Length; _index++) {
						if (val[_index] > 127) {
							_ascii = false;
							break;
						}
					}
					if (_ascii) {
						WriteAsciiStr(val, DATA_ASCIISTR);
					} else {
						WriteWideStr(val, true);
					}
				}
			}
		}
		/// <summary>
		/// Writes a type byte when BaseType is non-zero, chosen by the smallest length prefix that
		/// fits, then the prefix, then the characters. Example: a 300-character string with
		/// DATA_ASCIISTR gives 0x42, then 0x01 0x2C, then the 300 bytes.
		/// </summary>
		private void WriteAsciiStr(string Value, byte BaseType) {
			uint _length = (uint)Value.Length;
			if (_length <= 0xFF) {
				if (BaseType > 0) Write((byte)(BaseType + 1));
				WriteWord8(_length, 0);
				WriteAsciiStr(Value);
				return;
			}
			if (_length <= (uint)0xFFFF) {
				if (BaseType > 0) Write((byte)(BaseType + 2));
				WriteWord16(_length, 0);
				WriteAsciiStr(Value);
				return;
			}
			if (_length <= (uint)0xFFFFFF) {
				if (BaseType > 0) Write((byte)(BaseType + 3));
				WriteWord24(_length, 0);
				WriteAsciiStr(Value);
				return;
			}
			if (BaseType > 0) Write((byte)(BaseType + 4));
			WriteWord32(_length, 0);
			WriteAsciiStr(Value);
			return;
		}
		/// <summary>
		/// Writes each character as its low byte only, with no length.
		/// </summary>
		public void WriteAsciiStr(string Value) {
			for (int _index = 0; _index < Value.Length; _index++) {
				Write((byte)Value[_index]);
			}
		}
		/// <summary>
		/// Same prefix selection as WriteAsciiStr, applied to raw bytes.
		/// </summary>
		private void WriteBytes(byte[] Value, byte BaseType) {
			uint _length = (uint)Value.Length;
			if (_length <= 0xFF) {
				if (BaseType > 0) Write((byte)(BaseType + 1));
				WriteWord8(_length, 0);
				WriteBytes(Value);
				return;
			}
			if (_length <= 0xFFFF) {
				if (BaseType > 0) Write((byte)(BaseType + 2));
				WriteWord16(_length, 0);
				WriteBytes(Value);
				return;
			}
			if (_length <= 0xFFFFFF) {
				if (BaseType > 0) Write((byte)(BaseType + 3));
				WriteWord24(_length, 0);
				WriteBytes(Value);
				return;
			}
			if (BaseType > 0) Write((byte)(BaseType + 4));
			WriteWord32(_length, 0);
			WriteBytes(Value);
			return;
		}
		public void WriteBytes(byte[] Value) {
			for (int _index = 0; _index < Value.Length; _index++) {
				Write(Value[_index]);
			}
		}
		public void WriteBool(bool Value) {
			Write(Value ? DATA_BOOLTRUE : DATA_BOOLFALSE);
		}
		/// <summary>
		/// Characters below 256 take the one-byte form; all others take two bytes, high byte first.
		/// </summary>
		public void WriteChar(char Value) {
			if (Value < 256) {
				Write(DATA_ASCIICHAR);
				Write((byte)Value);
			} else {
				Write(DATA_WIDECHAR);
				WriteWord16(Value, 0);
			}
		}
		public void WriteColor(Color Value) {
			Write(DATA_COLOR);
			Write(Value.A); //'Color.A
			Write(Value.R); //'Color.R
			Write(Value.G); //'Color.G
			Write(Value.B); //'Color.B
		}
		/// <summary>
		/// Writes the year as 16 bits, then month and day, with no time-zone conversion here;
		/// WriteDateTime passes a UTC value.
		/// </summary>
		public void WriteDate(DateTime Value, bool Typed) {
			if (Typed) Write(DATA_DATE);
			WriteWord16((ushort)Value.Year, 0); //'Year
			Write((byte)Value.Month); //'Month
			Write((byte)Value.Day); //'Day
		}
		/// <summary>
		/// Converts to UTC and, when Typed, picks the shortest form. DateTime.MinValue, tested on
		/// the original value, becomes the empty-date code; a UTC time of exactly midnight becomes
		/// a date only; a year-1 value becomes a time only; anything else becomes date and time.
		/// Fractions of a second are not written.
		/// </summary>
		public void WriteDateTime(DateTime Value, bool Typed) {
			DateTime _value = Value.ToUniversalTime();
			if (Typed) {
				if (Value == DateTime.MinValue) {
					Write(DATA_DATEEMPTY);
					return;
				}
				if (_value.Hour == 0 && _value.Minute == 0 && _value.Second == 0) {
					WriteDate(_value, true);
					return;
				}
				if (_value.Year == 1) {
					WriteTime(_value, true);
					return;
				}
				Write(DATA_DATETIME);
			}
			WriteDate(_value, false);
			WriteTime(_value, false);
		}
		/// <summary>
		/// Non-negative values use the positive codes. Negative values write their magnitude under
		/// the negative codes; for example, -70000 becomes 0x33 0x01 0x11 0x70.
		/// </summary>
		private void WriteInt(Int64 Value) {
			if (Value >= 0) {
				WriteWord((ulong)Value, DATA_POS);
				return;
			}
			WriteWord((ulong)-Value, DATA_NEG);
		}
		private void WriteNull() {
			Write(DATA_INVALID);
		}
		/// <summary>
		/// Writes the hour, minute and second bytes; the date part is not written.
		/// </summary>
		private void WriteTime(DateTime Value, bool Typed) {
			if (Typed) Write(DATA_TIME);
			Write((byte)Value.Hour); //'Hour
			Write((byte)Value.Minute); //'Minute
			Write((byte)Value.Second); //'Second
		}
		/// <summary>
		/// Same prefix selection as WriteAsciiStr, but with the fixed wide-string codes when Typed.
		/// </summary>
		private void WriteWideStr(string Value, bool Typed) {
			uint _length = (uint)Value.Length;
			if (_length <= 0xFF) {
				if (Typed) Write(DATA_WIDESTR8);
				WriteWord8(_length, 0);
				WriteWideStr(Value);
				return;
			}
			if (_length <= 0xFFFF) {
				if (Typed) Write(DATA_WIDESTR16);
				WriteWord16(_length, 0);
				WriteWideStr(Value);
				return;
			}
			if (_length <= 0xFFFFFF) {
				if (Typed) Write(DATA_WIDESTR24);
				WriteWord24(_length, 0);
				WriteWideStr(Value);
				return;
			}
			if (Typed) Write(DATA_WIDESTR32);
			WriteWord32(_length, 0);
			WriteWideStr(Value);
			return;
		}
		/// <summary>
		/// Two bytes per character, high byte first, matching the ReadWord(16) per character in
		/// ReadWideStr.
		/// </summary>
		public void WriteWideStr(string Value) {
			for (int _index = 0; _index < Value.Length; _index++) {
				Write((byte)((int)(Value[_index] & 0xFF00) >> 8));
				Write((byte)Value[_index]);
			}
		}
		/// <summary>
		/// Picks the narrowest of 8, 16, 24, 32, 48 or 64 bits that holds the value; the WriteWordN
		/// helpers add 1, 2, 3, 4, 6 or 8 to BaseType for the type byte. Example: 0x1_0000_0000
		/// exceeds 32 bits, so it is written in 48 bits as 0x26 followed by six bytes.
		/// </summary>
		private void WriteWord(ulong Value, byte BaseType) {
			if (Value <= 0xFF) {
				WriteWord8(Value, BaseType);
				return;
			}
			if (Value <= 0xFFFF) {
				WriteWord16(Value, BaseType);
				return;
			}
			if (Value <= 0xFFFFFF) {
				WriteWord24(Value, BaseType);
				return;
			}
			if (Value <= 0xFFFFFFFF) {
				WriteWord32(Value, BaseType);
				return;
			}
			if (Value <= 0xFFFFFFFFFFFF) {
				WriteWord48(Value, BaseType);
				return;
			}
			WriteWord64(Value, BaseType);
		}
		/// <summary>
		/// A BaseType of 0 writes the bare value, which is how length prefixes are written.
		/// </summary>
		private void WriteWord8(ulong Value, byte BaseType) {
			if (BaseType > 0) Write((byte)(BaseType + 1));
			Write((byte)Value);
		}
		private void WriteWord16(ulong Value, byte BaseType) {
			if (BaseType > 0) Write((byte)(BaseType + 2));
			Write((byte)((Value & (ulong)0xFF00) >> 8));
			Write((byte)Value);
		}
		private void WriteWord24(ulong Value, byte BaseType) {
			if (BaseType > 0) Write((byte)(BaseType + 3));
			Write((byte)((Value & (ulong)0xFF0000) >> 16));
			Write((byte)((Value & (ulong)0xFF00) >> 8));
			Write((byte)Value);
		}
		private void WriteWord32(ulong Value, byte BaseType) {
			if (BaseType > 0) Write((byte)(BaseType + 4));
			Write((byte)((Value & (ulong)0xFF000000) >> 24));
			Write((byte)((Value & (ulong)0xFF0000) >> 16));
			Write((byte)((Value & (ulong)0xFF00) >> 8));
			Write((byte)Value);
		}
		private void WriteWord48(ulong Value, byte BaseType) {
			if (BaseType > 0) Write((byte)(BaseType + 6));
			Write((byte)((Value & (ulong)0xFF0000000000) >> 40));
			Write((byte)((Value & (ulong)0xFF00000000) >> 32));
			Write((byte)((Value & (ulong)0xFF000000) >> 24));
			Write((byte)((Value & (ulong)0xFF0000) >> 16));
			Write((byte)((Value & (ulong)0xFF00) >> 8));
			Write((byte)Value);
		}
		private void WriteWord64(ulong Value, byte BaseType) {
			if (BaseType > 0) Write((byte)(BaseType + 8));
			Write((byte)((Value & (ulong)0xFF00000000000000) >> 56));
			Write((byte)((Value & (ulong)0xFF000000000000) >> 48));
			Write((byte)((Value & (ulong)0xFF0000000000) >> 40));
			Write((byte)((Value & (ulong)0xFF00000000) >> 32));
			Write((byte)((Value & (ulong)0xFF000000) >> 24));
			Write((byte)((Value & (ulong)0xFF0000) >> 16));
			Write((byte)((Value & (ulong)0xFF00) >> 8));
			Write((byte)Value);
		}

		#endregion

		#region [ Nested Structs ]

		/// <summary>
		/// Decoded or chosen file modes. IsValid is set only by ReadHeader, after every field has
		/// passed.
		/// </summary>
		private struct sMxfHeader {

			public tFileChecksum Checksum;
			public tFileCompression Compression;
			public tFileEncryption Encryption;
			public bool IsValid;
			public byte VersionMinor;
			public byte VersionMajor;

		}

		#endregion

	}

}

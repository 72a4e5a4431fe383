/*
 * Decompresses a block-structured stream of Huffman-coded literals and back-references, either all
 * at once through CopyStream or piecewise through InflateStream.Read. InflateStream reads block
 * headers from a BitReader and handles three block types: stored bytes, fixed trees from
 * InflateHelpers, or trees built from code lengths sent in the stream. Decoded symbols go into the
 * caller's buffer. Every output byte is also written to an OutputWindow so later back-references
 * can copy from it. All decoding state lives in fields, so a Read call can stop mid-block or
 * mid-copy when the buffer fills, and the next call resumes there.
 */
using System;
using System.IO;

internal sealed class Inflater
{
    /// <summary>
    /// Loops until Read returns 0, which happens only once the final block is exhausted.
    /// </summary>
    public static void CopyStream(Stream input, Stream output)
    {
        byte[] buffer = new byte[4096];
        InflateStream inflater = new InflateStream(input);
        int read;
        while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, read);
        }
    }

    public sealed class InflateStream
    {
        private BitReader _reader;
        private HuffmanTables _tables;
        /// <summary>
        /// Once a block flagged last is used up, ReadBlockHeader returns false and the stream is
        /// finished.
        /// </summary>
        private bool _lastBlock;
        private int _storedRemaining;
        private long _blockStart;
        private long _blockEnd;
        private bool _finished;
        /// <summary>
        /// A back-reference cut short by a full buffer stays pending here, and InflateBlock
        /// finishes it before decoding further.
        /// </summary>
        private int _copyLength;
        private bool _blockDone;
        private OutputWindow _window = new OutputWindow(32769);
        /// <summary>
        /// -1 means a header must be read before decoding.
        /// </summary>
        private int _blockType = -1;
        private int _copyDistance = -1;

        public InflateStream(Stream input)
        {
            _reader = new BitReader(input);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0)
            {
                return 0;
            }
            if (_finished)
            {
                return 0;
            }
            int total = 0;
            while (total < count)
            {
                while (_blockType < 0 && !_finished)
                {
                    _finished = !ReadBlockHeader();
                }
                if (_finished)
                {
                    break;
                }
                int read = InflateBlock(buffer, offset + total, count - total);
                if (read > 0)
                {
                    total += read;
                }
                else
                {
                    // A 0 return means the block has nothing more to give (stored bytes used up,
                    // or end symbol already seen), so the type is reset and the next pass reads a
                    // new header.
                    _blockType = -1;
                }
            }
            return total;
        }

        private bool ReadBlockHeader()
        {
            if (_lastBlock)
            {
                return false;
            }
            _blockStart = _reader.Position;
            // One last-block bit, then a 3-bit type.
            _lastBlock = _reader.ReadBits(1) > 0;
            _blockType = _reader.ReadBits(3);
            if (_blockType == 3)
            {
                // After alignment the 16-bit length takes exactly two whole bytes, leaving the bit
                // buffer empty so FillBuffer can read raw bytes straight from the stream.
                _reader.AlignToByte();
                int length = _reader.ReadBits(16) ^ 11097;
                _storedRemaining = length;
                _tables = null;
                _blockDone = true;
            }
            else if (_blockType == 4)
            {
                _storedRemaining = 0;
                _tables = InflateHelpers.FixedTables;
                _blockDone = false;
            }
            else if (_blockType == 1)
            {
                HuffmanCode[] literalCodes;
                HuffmanCode[] distanceCodes;
                ReadDynamicCodes(_reader, out literalCodes, out distanceCodes);
                _storedRemaining = 0;
                _tables = InflateHelpers.BuildTables(literalCodes, distanceCodes);
                _blockDone = false;
            }
            _blockEnd = _reader.Position;
            return true;
        }

        private int InflateBlock(byte[] buffer, int offset, int count)
        {
            int start = offset;
            if (_blockType == 3)
            {
                if (_storedRemaining > 0)
                {
                    // FillBuffer may return fewer bytes than asked, and later calls hand out the
                    // rest. The window gets these bytes too, so later blocks can refer back into
                    // them.
                    int length = Math.Min(count, _storedRemaining);
                    length = _reader.FillBuffer(buffer, offset, length);
                    _window.WriteBytes(buffer, offset, length);
                    _storedRemaining -= length;
                    count -= length;
                    offset += length;
                }
            }
            else if (!_blockDone)
            {
                // Finishing the earlier copy first keeps output in stream order.
                if (_copyLength > 0)
                {
                    CopyFromWindow(buffer, ref offset, ref count);
                }
                while (count > 0)
                {
                    int symbol = DecodeSymbol(_reader, _tables.LengthTable);
                    // _blockDone stays true after symbol 256, so later calls for this block return
                    // 0.
                    _blockDone = symbol == 256;
                    if (_blockDone)
                    {
                        break;
                    }
                    if (symbol < 256)
                    {
                        buffer[offset++] = (byte)symbol;
                        _window.WriteByte((byte)symbol);
                        count -= 1;
                    }
                    else if (symbol <= 285)
                    {
                        int length = ReadLength(_reader, symbol);
                        int distance = ReadDistance(_reader, _tables.DistanceTable);
                        // With 10 bytes written so far, a distance of 11 throws, as does one
                        // beyond the window's capacity.
                        if (distance <= 0 || distance > _window.Capacity || distance > _window.TotalWritten)
                        {
                            throw new InvalidDataException("Invalid back-reference distance in compressed data.");
                        }
                        _copyDistance = distance;
                        _copyLength = length;
                        // If count is smaller than the length, the rest stays in _copyLength for
                        // the next call.
                        CopyFromWindow(buffer, ref offset, ref count);
                    }
                }
            }
            _blockEnd = _reader.Position;
            return offset - start;
        }

        private void CopyFromWindow(byte[] buffer, ref int offset, ref int count)
        {
            // The chunk is at most distance bytes, so a length above the distance repeats it,
            // which reproduces an overlapping copy: distance 2 over "ab" with length 5 gives ab,
            // ab, a. Each piece also goes to the window, so if count was 3, this call emits aba
            // and the next call reads back ba.
            int remaining = Math.Min(_copyLength, count);
            byte[] chunk = _window.ReadBack(_copyDistance, Math.Min(remaining, _copyDistance));
            count = count - remaining;
            _copyLength = _copyLength - remaining;
            while (remaining > chunk.Length)
            {
                Array.Copy(chunk, 0, buffer, offset, chunk.Length);
                offset = offset + chunk.Length;
                remaining -= chunk.Length;
                _window.WriteBytes(chunk, 0, chunk.Length);
            }
            Array.Copy(chunk, 0, buffer, offset, remaining);
            offset = offset + remaining;
            _window.WriteBytes(chunk, 0, remaining);
        }

        /// <summary>
        /// Returns false if the stream ends before count bytes are skipped, and true at once for a
        /// zero or negative count.
        /// </summary>
        public bool SkipBytes(int count)
        {
            byte[] buffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
            {
                count = count - read;
            }
            return count <= 0;
        }

        public void DiscardAll()
        {
            byte[] buffer = new byte[1024];
            while (Read(buffer, 0, 1024) > 0)
            {
            }
        }

        private static int DecodeSymbol(BitReader reader, HuffmanNode node)
        {
            // A 1 bit goes Right and a 0 goes Left; reaching a null child means the bits match no
            // code.
            while (node != null && !node.IsLeaf)
            {
                int bit = reader.ReadBits(1);
                node = bit > 0 ? node.Right : node.Left;
            }
            if (node == null)
            {
                throw new InvalidDataException("Invalid Huffman code in compressed data.");
            }
            return node.Symbol;
        }

        private static int ReadLength(BitReader reader, int symbol)
        {
            int length;
            int extraBits;
            // The extra bits are read as an unsigned number and added to the base length.
            InflateHelpers.GetLengthBase(symbol, out length, out extraBits);
            if (extraBits > 0)
            {
                return length + reader.ReadBits(extraBits);
            }
            return length;
        }

        private static int ReadDistance(BitReader reader, HuffmanNode tree)
        {
            int symbol = DecodeSymbol(reader, tree);
            if (symbol < 0 || symbol >= InflateHelpers.DistanceBase.Length || symbol >= InflateHelpers.DistanceExtraBits.Length)
            {
                throw new InvalidDataException("Invalid distance symbol in compressed data.");
            }
            int distance = InflateHelpers.DistanceBase[symbol];
            int extraBits = InflateHelpers.DistanceExtraBits[symbol];
            if (extraBits > 0)
            {
                return distance + reader.ReadBits(extraBits);
            }
            return distance;
        }

        private static void ReadDynamicCodes(BitReader reader, out HuffmanCode[] literalCodes, out HuffmanCode[] distanceCodes)
        {
            // Counts: 257 to 288 literal/length codes, 1 to 32 distance codes, and 4 to 19
            // code-length codes.
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeLengthCount = reader.ReadBits(4) + 4;
            int[] order = InflateHelpers.CodeLengthOrder;
            int[] codeLengths = new int[19];
            // Each length is 3 bits, placed by CodeLengthOrder; entries not sent stay 0.
            for (int i = 0; i < codeLengthCount; i++)
            {
                codeLengths[order[i]] = reader.ReadBits(3);
            }
            HuffmanCode[] codeLengthCodes = InflateHelpers.CreateCodes(codeLengths);
            HuffmanNode codeLengthTree = InflateHelpers.BuildTree(codeLengthCodes);
            // Literal and distance lengths are decoded as one run, so a repeat can cross from one
            // set into the other before the split below.
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);

            literalCodes = new HuffmanCode[literalCount];
            for (int i = 0; i < literalCount; i++)
            {
                literalCodes[i].Length = lengths[i];
            }
            InflateHelpers.AssignCodes(literalCodes);

            distanceCodes = new HuffmanCode[distanceCount];
            for (int i = 0; i < distanceCount; i++)
            {
                distanceCodes[i].Length = lengths[i + literalCount];
            }
            InflateHelpers.AssignCodes(distanceCodes);
        }

        private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
        {
            int[] lengths = new int[count];
            int index = 0;
            while (index < count)
            {
                int symbol = DecodeSymbol(reader, tree);
                if (symbol < 16)
                {
                    lengths[index] = symbol;
                }
                else if (symbol == 16)
                {
                    // Repeats the previous length 3 to 6 times; there is no previous length at
                    // index 0, so that case throws.
                    int repeat = reader.ReadBits(2) + 3;
                    if (index == 0 || index + repeat > count)
                    {
                        throw new InvalidDataException("Invalid code length repeat in compressed data.");
                    }
                    for (int i = 0; i < repeat; i++)
                    {
                        lengths[index + i] = lengths[index - 1];
                    }
                    index += repeat - 1;
                }
                else if (symbol == 17)
                {
                    // Symbol 17 gives 3 to 10 zeros and symbol 18 gives 11 to 138; nothing is
                    // written because the new array already holds zeros, so only index advances.
                    int zeros = reader.ReadBits(3) + 3;
                    if (index + zeros > count)
                    {
                        throw new InvalidDataException("Invalid code length repeat in compressed data.");
                    }
                    index += zeros - 1;
                }
                else if (symbol == 18)
                {
                    int zeros = reader.ReadBits(7) + 11;
                    if (index + zeros > count)
                    {
                        throw new InvalidDataException("Invalid code length repeat in compressed data.");
                    }
                    index += zeros - 1;
                }
                // Each branch leaves index on its last filled entry: symbol 16 with repeat 4 at
                // index 5 fills 5 to 8, and this step moves to 9.
                index++;
            }
            return lengths;
        }
    }

    /// <summary>
    /// Reads bits least significant first, keeping fewer than 8 unread bits buffered between calls.
    /// </summary>
    private sealed class BitReader
    {
        private uint _bitBuffer;
        private int _bitOffset;
        private int _bitCount;
        private Stream _stream;
        internal long Position;

        internal BitReader(Stream stream)
        {
            _stream = stream;
        }

        internal int ReadBits(int count)
        {
            Position = Position + count;
            // Whole bytes are loaded above the unread bits until count bits are available; with 3
            // bits left and count 7, one byte is loaded.
            int needed = count - (_bitCount - _bitOffset);
            while (needed > 0)
            {
                // The checked cast makes the -1 that ReadByte returns at end of stream throw an
                // OverflowException, rather than shift in set bits.
                _bitBuffer = _bitBuffer | checked((uint)_stream.ReadByte()) << _bitCount;
                _bitCount = _bitCount + 8;
                needed -= 8;
            }
            // Count 3 with buffer 0b101101 at offset 0 returns 0b101.
            int result = (int)(_bitBuffer >> _bitOffset) & ((1 << count) - 1);
            _bitOffset += count;
            // A fully consumed buffer is cleared; otherwise whole consumed bytes are shifted out
            // so the offset stays below 8.
            if (_bitCount == _bitOffset)
            {
                _bitOffset = _bitCount = 0;
                _bitBuffer = 0u;
            }
            else if (_bitOffset >= 8)
            {
                _bitBuffer >>= _bitOffset;
                _bitCount -= _bitOffset;
                _bitOffset = 0;
            }
            return result;
        }

        internal void AlignToByte()
        {
            // Counting the dropped bits keeps Position measured in bits.
            if (_bitCount != _bitOffset)
            {
                Position += _bitCount - _bitOffset;
            }
            _bitCount = _bitOffset = 0;
            _bitBuffer = 0u;
        }

        /// <summary>
        /// Returns the bytes actually read, which may be fewer than count; a stream that has ended
        /// throws, as ReadBits does.
        /// </summary>
        internal int FillBuffer(byte[] buffer, int offset, int count)
        {
            int read = _stream.Read(buffer, offset, count);
            if (read == 0)
            {
                throw new EndOfStreamException("Compressed data ended inside a stored block.");
            }
            Position += read << 3;
            return read;
        }
    }

    /// <summary>
    /// Circular buffer of the last Capacity output bytes; _position is the next slot to write and
    /// wraps to 0.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] _buffer;
        private int _position;
        internal int Capacity;
        /// <summary>
        /// Counts every byte ever written, so InflateBlock can reject distances that reach before
        /// the start of the output.
        /// </summary>
        internal long TotalWritten;

        internal OutputWindow(int capacity)
        {
            Capacity = capacity;
            _buffer = new byte[capacity];
        }

        internal void WriteByte(byte value)
        {
            _buffer[_position++] = value;
            if (_position >= Capacity)
            {
                _position = 0;
            }
            TotalWritten++;
        }

        internal void WriteBytes(byte[] data, int offset, int count)
        {
            TotalWritten = TotalWritten + count;
            // Only the last Capacity bytes matter, so those are kept and the next write restarts
            // at slot 0.
            if (count >= Capacity)
            {
                Array.Copy(data, offset + count - Capacity, _buffer, 0, Capacity);
                _position = 0;
                return;
            }
            // With Capacity 10, position 8 and count 5, bytes go to slots 8 and 9, then 0 to 2,
            // and position becomes 3.
            if (_position + count > Capacity)
            {
                int firstPart = Capacity - _position;
                int secondPart = _position + count - Capacity;
                Array.Copy(data, offset, _buffer, _position, firstPart);
                Array.Copy(data, offset + firstPart, _buffer, 0, secondPart);
                _position = secondPart;
                return;
            }
            Array.Copy(data, offset, _buffer, _position, count);
            _position += count;
            if (_position == Capacity)
            {
                _position = 0;
            }
        }

        internal byte[] ReadBack(int distance, int count)
        {
            byte[] result = new byte[count];
            // With Capacity 10, position 3, distance 5 and count 4, slots 8 and 9 are copied, then
            // 0 and 1. CopyFromWindow never asks for more than distance bytes, so reads stay
            // behind the write position.
            if (_position < distance)
            {
                int wrapped = distance - _position;
                if (wrapped >= count)
                {
                    Array.Copy(_buffer, Capacity - wrapped, result, 0, count);
                }
                else
                {
                    Array.Copy(_buffer, Capacity - wrapped, result, 0, wrapped);
                    Array.Copy(_buffer, 0, result, wrapped, count - wrapped);
                }
            }
            else
            {
                Array.Copy(_buffer, _position - distance, result, 0, count);
            }
            return result;
        }
    }
}

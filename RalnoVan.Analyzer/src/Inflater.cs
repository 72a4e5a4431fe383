/*
 * Decompresses DEFLATE data: Decompress pulls output through InflaterStream.Read in 4096-byte
 * chunks and writes it to the output stream. Read parses each block header with BitReader, which
 * hands out bits least-significant first. It then fills the caller's buffer from a stored,
 * fixed-code or dynamic-code block until the buffer is full or the block ends. Every output byte
 * is also recorded in OutputWindow, a ring buffer that back-references copy from. A back-reference
 * cut short by a full buffer is kept in _pendingLength and _distance and resumed on the next Read.
 */
using System;
using System.IO;

internal sealed class Inflater
{
    /// <summary>
    /// Loops until Read returns 0, which happens only once the final block has been decoded to its
    /// end.
    /// </summary>
    public static void Decompress(Stream input, Stream output)
    {
        byte[] buffer = new byte[4096];
        InflaterStream stream = new InflaterStream(input);
        int read;
        while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
            output.Write(buffer, 0, read);
    }

    public sealed class InflaterStream
    {
        private BitReader _reader;
        private k _tables;
        private bool _finalBlock;
        /// <summary>
        /// Bytes still unread in the current stored block, taken from its LEN field.
        /// </summary>
        private int _storedRemaining;
        /// <summary>
        /// _blockStart and _blockEnd hold BitReader.bytesRead, which BitReader advances by bits,
        /// not bytes.
        /// </summary>
        private long _blockStart;
        private long _blockEnd;
        private bool _endOfStream;
        /// <summary>
        /// Bytes of the current back-reference not yet output because the caller's buffer filled;
        /// ReadBlock finishes them, using _distance, before decoding more symbols.
        /// </summary>
        private int _pendingLength;
        private bool _blockEnded;
        /// <summary>
        /// Holds 32769 bytes, one more than the largest distance ReadBlock accepts, so a copy at
        /// distance 32768 still finds its bytes.
        /// </summary>
        private OutputWindow _window = new OutputWindow(32769);
        /// <summary>
        /// Negative means no block is open, so Read parses a header before decoding.
        /// </summary>
        private int _blockType = -1;
        private int _distance = -1;

        public InflaterStream(Stream input)
        {
            _reader = new BitReader(input);
        }

        /// <summary>
        /// Fills up to count bytes, crossing block boundaries as needed, and returns fewer only
        /// when the final block has ended; a return of 0 therefore means the end of the data.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            if (count == 0)
                return 0;
            if (_endOfStream)
                return 0;

            int total = 0;
            while (total < count)
            {
                while (_blockType < 0 && !_endOfStream)
                    _endOfStream = !ReadBlockHeader();
                if (_endOfStream)
                    break;

                int read = ReadBlock(buffer, offset + total, count - total);
                if (read > 0)
                    total += read;
                else
                    _blockType = -1;
            }
            return total;
        }

        private bool ReadBlockHeader()
        {
            // The previous header carried the final-block bit and its data is used up, so no
            // further header follows.
            if (_finalBlock)
                return false;

            _blockStart = _reader.bytesRead;
            _finalBlock = _reader.ReadBits(1) > 0;
            _blockType = _reader.ReadBits(2);

            if (_blockType == 0)
            {
                // Stored blocks start on a byte boundary; the unread bits of the current byte are
                // dropped.
                _reader.AlignToByte();
                // LEN comes low byte first, since ReadBits places each later byte above the
                // earlier ones.
                _storedRemaining = _reader.ReadBits(16);
                // NLEN, the one's complement of the length, follows and is not data.
                _reader.ReadBits(16);
                _tables = null;
                _blockEnded = true;
            }
            else if (_blockType == 1)
            {
                _storedRemaining = 0;
                // Fixed-code blocks carry no tables in the stream, so _tables is taken from g.c
                // instead of being read.
                _tables = g.c;
                _blockEnded = false;
            }
            else if (_blockType == 2)
            {
                HuffmanEntry[] literals;
                HuffmanEntry[] distances;
                ReadDynamicTables(_reader, out literals, out distances);
                _storedRemaining = 0;
                _tables = g.a(literals, distances);
                _blockEnded = false;
            }
            else
            {
                throw new InvalidDataException("Invalid block type in compressed data.");
            }

            // _blockEnd marks the bit position just after the header, before any block data.
            _blockEnd = _reader.bytesRead;
            return true;
        }

        private int ReadBlock(byte[] buffer, int offset, int count)
        {
            int start = offset;

            if (_blockType == 0)
            {
                if (_storedRemaining > 0)
                {
                    // ReadRaw may return fewer bytes than asked, so the length drops to what
                    // arrived and the rest is read on later passes.
                    int length = Math.Min(count, _storedRemaining);
                    length = _reader.ReadRaw(buffer, offset, length);
                    // Stored bytes go into the window too, since later blocks may copy back into
                    // them.
                    _window.Write(buffer, offset, length);
                    _storedRemaining -= length;
                    count -= length;
                    offset += length;
                }
            }
            else if (!_blockEnded)
            {
                // A copy interrupted by a full buffer is finished before any new symbol is
                // decoded, so output stays in stream order.
                if (_pendingLength > 0)
                    CopyPending(buffer, ref offset, ref count);

                while (count > 0)
                {
                    int symbol = DecodeSymbol(_reader, _tables.ax);
                    // Symbol 256 ends the block; _blockEnded then makes later calls return 0, so
                    // Read moves on to the next header.
                    _blockEnded = symbol == 256;
                    if (_blockEnded)
                        break;

                    if (symbol < 256)
                    {
                        buffer[offset++] = (byte)symbol;
                        _window.WriteByte((byte)symbol);
                        count -= 1;
                    }
                    else if (symbol <= 285)
                    {
                        // Symbols 257 to 285 start a back-reference: a length with its extra bits,
                        // then a distance code from the distance tree.
                        int length = ReadLength(_reader, symbol);
                        int distance = ReadDistance(_reader, _tables.b);
                        // The distance must be at least 1, no greater than the bytes output so
                        // far, and below the window's 32769 capacity, so 32768 is the largest
                        // accepted.
                        if (distance <= 0 || distance > _window.totalWritten || distance >= _window.capacity)
                            throw new InvalidDataException("Invalid distance in compressed data.");
                        _distance = distance;
                        _pendingLength = length;
                        CopyPending(buffer, ref offset, ref count);
                    }
                }
            }

            _blockEnd = _reader.bytesRead;
            return offset - start;
        }

        /// <summary>
        /// Writes min(_pendingLength, count) bytes of the back-reference and leaves the rest
        /// pending; because a copy may overlap its own output, the last distance bytes repeat. With
        /// recent bytes abc, distance 3, length 7 and count 4, it writes abca and leaves 3 pending;
        /// the next call takes the last 3 bytes, bca, so the output is abcabca.
        /// </summary>
        private void CopyPending(byte[] buffer, ref int offset, ref int count)
        {
            int length = Math.Min(_pendingLength, count);
            byte[] chunk = _window.CopyRecent(_distance, Math.Min(length, _distance));
            count -= length;
            _pendingLength -= length;

            // When the length exceeds the distance, the chunk is repeated whole, and each repeat
            // is also added to the window.
            while (length > chunk.Length)
            {
                Array.Copy(chunk, 0, buffer, offset, chunk.Length);
                offset += chunk.Length;
                length -= chunk.Length;
                _window.Write(chunk, 0, chunk.Length);
            }

            Array.Copy(chunk, 0, buffer, offset, length);
            offset += length;
            _window.Write(chunk, 0, length);
        }

        /// <summary>
        /// Reads and discards up to count bytes; returns false if the data ended first.
        /// </summary>
        public bool SkipBytes(int count)
        {
            byte[] buffer = new byte[1024];
            int read;
            while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
                count -= read;
            return count <= 0;
        }

        /// <summary>
        /// Decodes and discards everything left, up to the end of the final block.
        /// </summary>
        public void Drain()
        {
            byte[] buffer = new byte[1024];
            while (Read(buffer, 0, 1024) > 0)
            {
            }
        }

        /// <summary>
        /// Takes one bit per step, 1 to d and 0 to c, until it reaches a node whose aw is set, and
        /// returns that node's b.
        /// </summary>
        private static int DecodeSymbol(BitReader reader, j node)
        {
            while (node != null && !node.aw)
                node = reader.ReadBits(1) > 0 ? node.d : node.c;
            return node.b;
        }

        /// <summary>
        /// The base and extra-bit count come from g.a; with base 11 and 1 extra bit, a read bit of
        /// 1 gives length 12.
        /// </summary>
        private static int ReadLength(BitReader reader, int symbol)
        {
            int baseLength;
            int extraBits;
            g.a(symbol, out baseLength, out extraBits);
            if (extraBits > 0)
                return baseLength + reader.ReadBits(extraBits);
            return baseLength;
        }

        private static int ReadDistance(BitReader reader, j tree)
        {
            int symbol = DecodeSymbol(reader, tree);
            // g.at and g.h are indexed by the distance symbol to give its base and extra-bit
            // count.
            int baseDistance = g.at[symbol];
            int extraBits = g.h[symbol];
            if (extraBits > 0)
                return baseDistance + reader.ReadBits(extraBits);
            return baseDistance;
        }

        private void ReadDynamicTables(BitReader reader, out HuffmanEntry[] literals, out HuffmanEntry[] distances)
        {
            // Header counts are stored minus their minimum: 5 bits reading 29 give 286
            // literal/length codes.
            int literalCount = reader.ReadBits(5) + 257;
            int distanceCount = reader.ReadBits(5) + 1;
            int codeLengthCount = reader.ReadBits(4) + 4;
            int[] order = g.d;
            int[] codeLengthLengths = new int[19];
            // Code-length code lengths arrive 3 bits each in the order given by g.d; entries not
            // sent stay 0.
            for (int index = 0; index < codeLengthCount; index++)
                codeLengthLengths[order[index]] = reader.ReadBits(3);

            HuffmanEntry[] codeLengthEntries = g.a(codeLengthLengths);
            j codeLengthTree = g.bj(codeLengthEntries);
            // Literal and distance lengths form one sequence, so a repeat may run across the
            // boundary between the two tables.
            int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);

            literals = new HuffmanEntry[literalCount];
            for (int index = 0; index < literalCount; index++)
                literals[index].symbol = lengths[index];
            g.a(literals);

            distances = new HuffmanEntry[distanceCount];
            for (int index = 0; index < distanceCount; index++)
                distances[index].symbol = lengths[index + literalCount];
            g.a(distances);
        }

        /// <summary>
        /// Decodes count code lengths: 0 to 15 are lengths as they stand, 16 repeats the previous
        /// length 3 to 6 times, and 17 and 18 give runs of 3 to 10 and 11 to 138 zeros.
        /// </summary>
        private static int[] ReadCodeLengths(BitReader reader, j tree, int count)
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
                    int repeat = reader.ReadBits(2) + 3;
                    // Symbol 16 needs a previous length to copy, and no run may pass count.
                    if (index == 0 || index + repeat > count)
                        throw new InvalidDataException("Invalid code length repeat in compressed data.");
                    for (int n = 0; n < repeat; n++)
                        lengths[index + n] = lengths[index - 1];
                    index += repeat - 1;
                }
                else if (symbol == 17)
                {
                    int repeat = reader.ReadBits(3) + 3;
                    if (index + repeat > count)
                        throw new InvalidDataException("Invalid code length repeat in compressed data.");
                    // Zeros are not written, since the new array already holds 0.
                    index += repeat - 1;
                }
                else if (symbol == 18)
                {
                    int repeat = reader.ReadBits(7) + 11;
                    if (index + repeat > count)
                        throw new InvalidDataException("Invalid code length repeat in compressed data.");
                    index += repeat - 1;
                }
                // The repeat branches advance by repeat - 1, so with this increment index moves by
                // the full run.
                index++;
            }
            return lengths;
        }
    }

    /// <summary>
    /// Reads bits least-significant first from whole bytes: _buffer holds loaded bits, _available
    /// counts how many were loaded and _consumed how many were used. ReadBits, AlignToByte and
    /// ReadRaw all advance bytesRead in bits.
    /// </summary>
    private sealed class BitReader
    {
        private uint _buffer;
        private int _consumed;
        private int _available;
        private Stream _stream;
        internal long bytesRead;

        internal BitReader(Stream stream)
        {
            _stream = stream;
        }

        /// <summary>
        /// Loads whole bytes above the unused bits until count bits are on hand, so fewer than 8
        /// unused bits remain afterward. Example: from byte 0xB5 (10110101), ReadBits(3) gives 101
        /// = 5, then ReadBits(2) gives 10 = 2.
        /// </summary>
        internal int ReadBits(int count)
        {
            bytesRead += count;
            int needed = count - (_available - _consumed);
            while (needed > 0)
            {
                // At end of stream ReadByte returns -1, and the checked conversion throws
                // OverflowException.
                _buffer |= checked((uint)_stream.ReadByte()) << _available;
                _available += 8;
                needed -= 8;
            }

            int result = (int)(_buffer >> _consumed) & ((1 << count) - 1);
            _consumed += count;
            if (_available == _consumed)
            {
                _consumed = _available = 0;
                _buffer = 0u;
            }
            else if (_consumed >= 8)
            {
                _buffer >>= _consumed;
                _available -= _consumed;
                _consumed = 0;
            }
            return result;
        }

        /// <summary>
        /// No call ever leaves 8 or more bits unused, so dropping them puts the next read at the
        /// start of the next byte in the stream; ReadRaw relies on this.
        /// </summary>
        internal void AlignToByte()
        {
            if (_available != _consumed)
                bytesRead += _available - _consumed;
            _available = _consumed = 0;
            _buffer = 0u;
        }

        internal int ReadRaw(byte[] buffer, int offset, int count)
        {
            // A single Stream.Read may return fewer bytes than asked for, so the caller takes the
            // count read; a stream that has ended throws, as ReadBits does.
            int read = _stream.Read(buffer, offset, count);
            if (read == 0)
                throw new EndOfStreamException("Compressed data ended inside a stored block.");
            // Shifting by 3 turns the byte count into bits for bytesRead.
            bytesRead += read << 3;
            return read;
        }
    }

    /// <summary>
    /// Ring buffer of recent output: _position is where the next byte goes, and the bytes just
    /// before it, wrapping through the end, are the most recent. totalWritten counts every byte
    /// ever written.
    /// </summary>
    private sealed class OutputWindow
    {
        private byte[] _buffer;
        private int _position;
        internal int capacity;
        internal long totalWritten;

        internal OutputWindow(int capacity)
        {
            this.capacity = capacity;
            _buffer = new byte[capacity];
        }

        internal void WriteByte(byte value)
        {
            _buffer[_position++] = value;
            if (_position >= capacity)
                _position = 0;
            totalWritten++;
        }

        internal void Write(byte[] data, int offset, int count)
        {
            totalWritten += count;

            // A write at least as long as the buffer keeps only its last capacity bytes, placed so
            // the newest sits at the final index and index 0 is written next.
            if (count >= capacity)
            {
                Array.Copy(data, offset + count - capacity, _buffer, 0, capacity);
                _position = 0;
                return;
            }

            // Split write: at _position 32760 with 20 bytes, 9 fill to the end, 11 go to the
            // front, and _position becomes 11.
            if (_position + count > capacity)
            {
                int first = capacity - _position;
                int rest = _position + count - capacity;
                Array.Copy(data, offset, _buffer, _position, first);
                Array.Copy(data, offset + first, _buffer, 0, rest);
                _position = rest;
                return;
            }

            Array.Copy(data, offset, _buffer, _position, count);
            _position += count;
            if (_position == capacity)
                _position = 0;
        }

        /// <summary>
        /// Returns count bytes starting distance back from _position; callers keep count at most
        /// distance. Example: _position 2, distance 5 and count 4 take 3 bytes from the end of the
        /// buffer and 1 from index 0.
        /// </summary>
        internal byte[] CopyRecent(int distance, int count)
        {
            byte[] result = new byte[count];
            if (_position >= distance)
            {
                Array.Copy(_buffer, _position - distance, result, 0, count);
                return result;
            }

            int tail = distance - _position;
            if (tail >= count)
            {
                Array.Copy(_buffer, capacity - tail, result, 0, count);
                return result;
            }

            Array.Copy(_buffer, capacity - tail, result, 0, tail);
            Array.Copy(_buffer, 0, result, tail, count - tail);
            return result;
        }
    }
}

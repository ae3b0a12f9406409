/*
 * Serves as a growable byte array with two cursors for building and parsing socket packets: writes
 * append at _nAddPos and reads consume from _nPos, so the unread bytes are always the span between
 * them. Integers are packed with BitConverter in the platform's byte order. A read or write that
 * would run past the written data or the capacity returns without moving a cursor, and reads then
 * give 0. Only the array form of addBytes reports such a failure.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// 소켓 패킷 만들기..
/// </summary>
public class ByteBuffer
{
    /// <summary>
    /// Read cursor: index of the next byte a get method consumes; kept within 0.._nAddPos by the
    /// length checks and by SetSeekPos.
    /// </summary>
    public int _nPos;
    public int _nAddPos;
    public byte[] _ArrayByte;
    /// <summary>
    /// Capacity of _ArrayByte. As an instance field it grows per buffer through ResizeBuffer,
    /// allocate or allocateDirect and is never shrunk.
    /// </summary>
    public int MAX_BUFFER_SIZE = (1024*16);

    // 생성자..
    public ByteBuffer()
    {
        this.reset();
    }
    // 초기화..
    public void reset()
    {
        _nPos = 0;
        _nAddPos = 0;
        _ArrayByte = new byte[MAX_BUFFER_SIZE];
    }

    /// <summary>
    /// Unlike reset, this keeps the array and its old bytes and only rewinds both cursors, so the
    /// buffer is reused without a new allocation.
    /// </summary>
    public void clear()
    {
        _nPos = 0;
        _nAddPos = 0;
    }

    /// <summary>
    /// Grows only. The old contents are copied and both cursors are kept, so pending data survives;
    /// a size at or below the capacity does nothing.
    /// </summary>
    public void ResizeBuffer(int size)
    {
        if (MAX_BUFFER_SIZE < size)
        {
            byte[] temp = _ArrayByte;
            _ArrayByte = new byte[size];
            for (int i = 0; i < MAX_BUFFER_SIZE; i++)
            {
                _ArrayByte[i] = temp[i];
            }

            MAX_BUFFER_SIZE = size;
        }
    }
    public int getInt()
    {
        int retValue = 0;

        // Needs four unread bytes. Otherwise it returns 0 and leaves _nPos alone, so a short
        // buffer reads as zeros rather than throwing.
        if (_nAddPos < (_nPos + 4)) return retValue;

        retValue = BitConverter.ToInt32(_ArrayByte, _nPos);
        _nPos += 4;

        return retValue;
    }

    public short getShort()
    {
        short retValue = 0;

        if (_nAddPos < (_nPos + 2)) return retValue;

        retValue = BitConverter.ToInt16(_ArrayByte, _nPos);
        _nPos += 2;

        return retValue;
    }

    public byte getByte()
    {
        byte retValue = 0;

        if (_nAddPos < (_nPos + 1)) return retValue;

        retValue = _ArrayByte[_nPos];
        _nPos++;

        return retValue;
    }

    public void get(byte[] dst, int offset, int length)
    {
        if (_nAddPos < (_nPos + length)) return;

        for (int i = 0; i < length; i++)
        {
            dst[offset + i] = _ArrayByte[_nPos];
            _nPos++;
        }
    }

    /// <summary>
    /// Same as get, but it also returns without copying when dst is null or too small for offset
    /// plus length.
    /// </summary>
    public void getBytes(byte[] dst, int offset, int length)
    {
        if (dst == null) return;
        if (dst.Length < (offset + length)) return;
        if (_nAddPos < (_nPos + length)) return;

        for (int i = 0; i < length; i++)
        {
            dst[offset] = _ArrayByte[_nPos];
            offset++;
            _nPos++;
        }
    }


    /// <summary>
    /// Copies every written byte from index 0 to _nAddPos, whatever the read cursor says. It
    /// returns null, not an empty array, when nothing was written; array does the same.
    /// </summary>
    public byte[] get()
    {
        if (_nAddPos == 0) return null;

        byte[] tempBuffer = new byte[_nAddPos];
        for (int i = 0; i < _nAddPos; i++)
        {
            tempBuffer[i] = _ArrayByte[i];
        }

        return tempBuffer;
    }

    public byte[] array()
    {
        if (_nAddPos == 0) return null;

        byte[] tempBuffer = new byte[_nAddPos];
        for (int i = 0; i < _nAddPos; i++)
        {
            tempBuffer[i] = _ArrayByte[i];
        }

        return tempBuffer;
    }

    /// <summary>
    /// All or nothing: if the whole array does not fit in the remaining capacity, nothing is
    /// written and no error is given.
    /// </summary>
    public void put(byte[] scr)
    {
        if (scr == null) return;
        if (scr.Length == 0) return;
        if ((scr.Length + _nAddPos) > MAX_BUFFER_SIZE) return;

        for (int i = 0; i < scr.Length; i++)
        {
            _ArrayByte[_nAddPos] = scr[i];
            _nAddPos++;
        }
    }

    public void put(byte[] scr, int offset,int length)
    {
        if (scr == null) return;
        if (scr.Length == 0) return;
        if (scr.Length < (offset + length)) return;
        if (length + _nAddPos > MAX_BUFFER_SIZE) return;

        for (int i = 0; i < length; i++)
        {
            _ArrayByte[_nAddPos] = scr[i+offset];
            _nAddPos++;
        }
    }

    /// <summary>
    /// Reports failure, unlike the put methods. It returns false with a log line for a bad source
    /// range or a full buffer and leaves _nAddPos unchanged.
    /// </summary>
    public bool addBytes(byte[] scr, int offset, int length)
    {
        if (scr == null) return false;
        if (scr.Length <= 0) return false;
        if (scr.Length < (offset + length))
        {
            Debug.Log("nn> clsByteBuffer:addBytes, (offset+length) overflow..");
            return false;
        }
        if (length + _nAddPos > MAX_BUFFER_SIZE)
        {
            Debug.Log("nn> clsByteBuffer:addBytes, MAX_BUFFER_SIZE overflow..");
            return false;
        }

        for (int i = 0; i < length; i++)
        {
            _ArrayByte[_nAddPos] = scr[offset];
            offset++;
            _nAddPos++;
        }

        return true;
    }

    /// <summary>
    /// offset indexes the source's backing array directly, not its read cursor, and the bool result
    /// of the inner call is dropped.
    /// </summary>
    public void addBytes(ByteBuffer scr,int offset,int length)
    {
        addBytes(scr.GetBuffer(), offset, length);
    }

    public void put(byte scr)
    {
        if ((_nAddPos + 1) > MAX_BUFFER_SIZE) return;

        _ArrayByte[_nAddPos] = scr;
        _nAddPos++;
    }

    public void putShort(short scr)
    {
        if ((_nAddPos + 2) > MAX_BUFFER_SIZE) return;

        byte[] tempByte = BitConverter.GetBytes(scr);
        _ArrayByte[_nAddPos] = tempByte[0];
        _nAddPos++;
        _ArrayByte[_nAddPos] = tempByte[1];
        _nAddPos++;
    }

    public void putInt(int scr)
    {
        if ((_nAddPos + 4) > MAX_BUFFER_SIZE) return;

        byte[] tempByte = BitConverter.GetBytes(scr);
        _ArrayByte[_nAddPos] = tempByte[0];
        _nAddPos++;
        _ArrayByte[_nAddPos] = tempByte[1];
        _nAddPos++;
        _ArrayByte[_nAddPos] = tempByte[2];
        _nAddPos++;
        _ArrayByte[_nAddPos] = tempByte[3];
        _nAddPos++;
    }

    /// <summary>
    /// Same as allocate: a larger size replaces the array and drops its contents, and a smaller one
    /// keeps it. Both cursors go back to 0 either way.
    /// </summary>
    public void allocateDirect(int nSize)
    {
        if (MAX_BUFFER_SIZE < nSize)
        {
            _ArrayByte = new byte[nSize];
            MAX_BUFFER_SIZE = nSize;
        }
        _nPos = 0;
        _nAddPos = 0;
    }

    public void allocate(int nSize)
    {
        if (MAX_BUFFER_SIZE < nSize)
        {
            _ArrayByte = new byte[nSize];
            MAX_BUFFER_SIZE = nSize;
        }
        _nPos = 0;
        _nAddPos = 0;
    }

    public void rewind()
    {
        _nPos = 0;
    }

    public byte[] GetBuffer()
    {
        return _ArrayByte;
    }

    public int GetDataSize()
    {
        return _nAddPos - _nPos;
    }

    /// <summary>
    /// Relative move, clamped to 0.._nAddPos. With _nPos 8 and _nAddPos 20, SetSeekPos(-8) returns
    /// 0 and SetSeekPos(30) returns 20.
    /// </summary>
    public int SetSeekPos(int seek)
    {
        _nPos += seek;

        if (_nPos < 0)
        {
            _nPos = 0;
        }

        if (_nPos > _nAddPos) _nPos = _nAddPos; 

        return _nPos;
    }

    public int GetCurrentPos()
    {
        return _nPos;
    }

    public int GetEndPos()
    {
        return _nAddPos;
    }

    /// <summary>
    /// XORs every byte of the range with xb in place. The range must lie inside the written data,
    /// and the cursors do not move.
    /// </summary>
    public void xorByte(int offset, int length,byte xb)
    {
        if (_nAddPos < (offset+length)) return;

        for (int i = 0; i < length; i++)
        {
            _ArrayByte[offset] = (byte)(_ArrayByte[offset] ^ xb);
            offset++;
        }

    }

    /// <summary>
    /// Copies from an absolute position without moving _nPos, so callers can peek at data ahead of
    /// the read cursor.
    /// </summary>
    public void CopyBytes(int srcOffset, byte[] dst, int offset, int length)
    {
        if (dst == null) return;
        if (dst.Length < (offset + length)) return;
        if (_nAddPos < (srcOffset + length)) return;

        for (int i = 0; i < length; i++)
        {
            dst[offset] = _ArrayByte[srcOffset];
            offset++;
            srcOffset++;
        }
    }


}

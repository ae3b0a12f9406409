/*
 * Defines the game's message records, and each one copies itself to and from the server's binary
 * packet format through PKMAKER. In every class, set reads fields from the buffer with get_ calls,
 * and get writes the same fields in the same order and widths with make_ calls, so the two methods
 * must change together. A list goes on the wire as a Long count followed by that many nested
 * records, and each nested record is encoded by its own set or get. The records nest: fleet info
 * holds ships and pets, a ship holds attack entries, pets hold abilities, and user info chains
 * several sub-records. clear returns a record to its constructed state, clearing each list element
 * first, while set adds to lists without emptying them.
 */
using System.Collections.Generic;

/// <summary>
/// Pet detail record. On the wire it is the lABILITY list, then the lNEXTABILITY list, then
/// thirteen scalars in declaration order, some encoded as Byte and some as Long.
/// </summary>
public class stINFO_PETDETAIL_R
{
    public List<stINFO_PETABILITY_R> lABILITY;
    public List<stINFO_PETABILITY_R> lNEXTABILITY;
    public int nIDX_H;
    public int nIDX_L;
    public int nCODE;
    public int nPRICE_LVUPCOIN;
    public int nLEVEL;
    public int nCURKILLCNT;
    public int nCURLVKILLCNT;
    public int nNEXTLVKILLCNT;
    public int nISLEVELUP;
    public int nISHAVE;
    public int nISUSE;
    public int nPOS;
    public int nGRADE;
    /// <summary>
    /// Sets up empty lists and zero fields, the same state that clear leaves, so set can fill a
    /// fresh or cleared object the same way.
    /// </summary>
    public stINFO_PETDETAIL_R()
    {
        lABILITY = new List<stINFO_PETABILITY_R>();
        lNEXTABILITY = new List<stINFO_PETABILITY_R>();
        nIDX_H = 0;
        nIDX_L = 0;
        nCODE = 0;
        nPRICE_LVUPCOIN = 0;
        nLEVEL = 0;
        nCURKILLCNT = 0;
        nCURLVKILLCNT = 0;
        nNEXTLVKILLCNT = 0;
        nISLEVELUP = 0;
        nISHAVE = 0;
        nISUSE = 0;
        nPOS = 0;
        nGRADE = 0;
    }
    ~stINFO_PETDETAIL_R()
    {
    }
    /// <summary>
    /// Reads two counted ability lists and then the scalars, in exactly the order get writes them.
    /// Each count is a Long, and the loop then builds that many stINFO_PETABILITY_R entries, each
    /// reading its own fields. A count of zero or less adds nothing. Entries already in the lists
    /// stay, so calling set twice on an instance without clear appends the second packet's
    /// abilities after the first.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        int nCNT = 0;
        nCNT = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_PETABILITY_R item = new stINFO_PETABILITY_R();
            item.set(bBuffer);
            lABILITY.Add(item);
        }

        nCNT = 0;
        // This second count sits right after the last byte of the final lABILITY entry, so it can
        // only be found once the first loop has read every nested record in full.
        nCNT = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_PETABILITY_R item = new stINFO_PETABILITY_R();
            item.set(bBuffer);
            lNEXTABILITY.Add(item);
        }
        // The nIDX_H and nIDX_L pair is read H first and then L, and get writes it in the same
        // order; stINFO_PETKILLDATA_R uses the same pairing.
        nIDX_H = PKMAKER.get_Long(bBuffer);
        nIDX_L = PKMAKER.get_Long(bBuffer);
        nCODE = PKMAKER.get_Long(bBuffer);
        nPRICE_LVUPCOIN = PKMAKER.get_Long(bBuffer);
        // nLEVEL and the last five flags are Byte fields, while the rest are Long. A width that
        // differs from the matching make_ call in get would shift every later field.
        nLEVEL = PKMAKER.get_Byte(bBuffer);
        nCURKILLCNT = PKMAKER.get_Long(bBuffer);
        nCURLVKILLCNT = PKMAKER.get_Long(bBuffer);
        nNEXTLVKILLCNT = PKMAKER.get_Long(bBuffer);
        nISLEVELUP = PKMAKER.get_Byte(bBuffer);
        nISHAVE = PKMAKER.get_Byte(bBuffer);
        nISUSE = PKMAKER.get_Byte(bBuffer);
        nPOS = PKMAKER.get_Byte(bBuffer);
        nGRADE = PKMAKER.get_Byte(bBuffer);
    }
    /// <summary>
    /// Writes each list's current Count as the prefix, so an empty list is written as a single zero
    /// count followed by no records. Example: two abilities and no next abilities give Long 2, two
    /// ability records, Long 0, then the scalars.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        int nCNT = lABILITY.Count;
        PKMAKER.make_Long(bBuffer, nCNT);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_PETABILITY_R item = lABILITY[i];
            item.get(bBuffer);
        }

        nCNT = lNEXTABILITY.Count;
        PKMAKER.make_Long(bBuffer, nCNT);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_PETABILITY_R item = lNEXTABILITY[i];
            item.get(bBuffer);
        }
        PKMAKER.make_Long(bBuffer, nIDX_H);
        PKMAKER.make_Long(bBuffer, nIDX_L);
        PKMAKER.make_Long(bBuffer, nCODE);
        PKMAKER.make_Long(bBuffer, nPRICE_LVUPCOIN);
        PKMAKER.make_Byte(bBuffer, nLEVEL);
        PKMAKER.make_Long(bBuffer, nCURKILLCNT);
        PKMAKER.make_Long(bBuffer, nCURLVKILLCNT);
        PKMAKER.make_Long(bBuffer, nNEXTLVKILLCNT);
        PKMAKER.make_Byte(bBuffer, nISLEVELUP);
        PKMAKER.make_Byte(bBuffer, nISHAVE);
        PKMAKER.make_Byte(bBuffer, nISUSE);
        PKMAKER.make_Byte(bBuffer, nPOS);
        PKMAKER.make_Byte(bBuffer, nGRADE);
    }
    /// <summary>
    /// Clears each nested ability before emptying the lists, then zeroes the scalars, so a later
    /// set starts from empty lists rather than appending.
    /// </summary>
    public void clear()
    {
        for (int i = 0; i < lABILITY.Count; i++)
        {
            stINFO_PETABILITY_R item = lABILITY[i];
            item.clear();
        }
        lABILITY.Clear();

        for (int i = 0; i < lNEXTABILITY.Count; i++)
        {
            stINFO_PETABILITY_R item = lNEXTABILITY[i];
            item.clear();
        }
        lNEXTABILITY.Clear();
        nIDX_H = 0;
        nIDX_L = 0;
        nCODE = 0;
        nPRICE_LVUPCOIN = 0;
        nLEVEL = 0;
        nCURKILLCNT = 0;
        nCURLVKILLCNT = 0;
        nNEXTLVKILLCNT = 0;
        nISLEVELUP = 0;
        nISHAVE = 0;
        nISUSE = 0;
        nPOS = 0;
        nGRADE = 0;
    }
}

/// <summary>
/// Ship attack entry, encoded as a Byte level followed by four Longs that hold two pairs of attack
/// value and attack speed. It appears only as an element of stINFO_GAMESHIP_R.lATKDATA.
/// </summary>
public class stINFO_SHIPATKDATA_R
{
    public int nLEVEL;
    public int nVAL_ATK1;
    public int nSEC_ATK_SPD1;
    public int nVAL_ATK2;
    public int nSEC_ATK_SPD2;
    public stINFO_SHIPATKDATA_R()
    {
        nLEVEL = 0;
        nVAL_ATK1 = 0;
        nSEC_ATK_SPD1 = 0;
        nVAL_ATK2 = 0;
        nSEC_ATK_SPD2 = 0;
    }
    ~stINFO_SHIPATKDATA_R()
    {
    }
    /// <summary>
    /// The field order here must match get exactly. This record has no length prefix of its own, so
    /// a mismatch would misalign whatever follows it in the enclosing list.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        nLEVEL = PKMAKER.get_Byte(bBuffer);
        nVAL_ATK1 = PKMAKER.get_Long(bBuffer);
        nSEC_ATK_SPD1 = PKMAKER.get_Long(bBuffer);
        nVAL_ATK2 = PKMAKER.get_Long(bBuffer);
        nSEC_ATK_SPD2 = PKMAKER.get_Long(bBuffer);
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Byte(bBuffer, nLEVEL);
        PKMAKER.make_Long(bBuffer, nVAL_ATK1);
        PKMAKER.make_Long(bBuffer, nSEC_ATK_SPD1);
        PKMAKER.make_Long(bBuffer, nVAL_ATK2);
        PKMAKER.make_Long(bBuffer, nSEC_ATK_SPD2);
    }
    public void clear()
    {
        nLEVEL = 0;
        nVAL_ATK1 = 0;
        nSEC_ATK_SPD1 = 0;
        nVAL_ATK2 = 0;
        nSEC_ATK_SPD2 = 0;
    }
}

/// <summary>
/// Pet attack data, encoded as a Long code, a Byte level, and two Longs. It is embedded as a single
/// object in stINFO_GAMEPET_R, so it is never preceded by a count.
/// </summary>
public class stINFO_PETATKDATA_R
{
    public int nCODE;
    public int nLEVEL;
    public int nVAL_ATK;
    public int nSEC_ATK_SPD;
    public stINFO_PETATKDATA_R()
    {
        nCODE = 0;
        nLEVEL = 0;
        nVAL_ATK = 0;
        nSEC_ATK_SPD = 0;
    }
    ~stINFO_PETATKDATA_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        nCODE = PKMAKER.get_Long(bBuffer);
        nLEVEL = PKMAKER.get_Byte(bBuffer);
        nVAL_ATK = PKMAKER.get_Long(bBuffer);
        nSEC_ATK_SPD = PKMAKER.get_Long(bBuffer);
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Long(bBuffer, nCODE);
        PKMAKER.make_Byte(bBuffer, nLEVEL);
        PKMAKER.make_Long(bBuffer, nVAL_ATK);
        PKMAKER.make_Long(bBuffer, nSEC_ATK_SPD);
    }
    public void clear()
    {
        nCODE = 0;
        nLEVEL = 0;
        nVAL_ATK = 0;
        nSEC_ATK_SPD = 0;
    }
}

/// <summary>
/// One ship in a fleet, encoded as Byte nISMAIN, Long nCODE and Byte nLEVEL, then a counted list of
/// stINFO_SHIPATKDATA_R entries.
/// </summary>
public class stINFO_GAMESHIP_R
{
    public int nISMAIN;
    public int nCODE;
    public int nLEVEL;
    public List<stINFO_SHIPATKDATA_R> lATKDATA;
    public stINFO_GAMESHIP_R()
    {
        nISMAIN = 0;
        nCODE = 0;
        nLEVEL = 0;
        lATKDATA = new List<stINFO_SHIPATKDATA_R>();
    }
    ~stINFO_GAMESHIP_R()
    {
    }
    /// <summary>
    /// Example of the order read: for a ship with two attack entries, the sequence is Byte, Long,
    /// Byte, then Long 2, then two groups of Byte plus four Longs. Like the other set methods, this
    /// appends to lATKDATA.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        nISMAIN = PKMAKER.get_Byte(bBuffer);
        nCODE = PKMAKER.get_Long(bBuffer);
        nLEVEL = PKMAKER.get_Byte(bBuffer);

        int nCNT = 0;
        nCNT = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_SHIPATKDATA_R item = new stINFO_SHIPATKDATA_R();
            item.set(bBuffer);
            lATKDATA.Add(item);
        }
    }
    /// <summary>
    /// Writes the three scalars and then lATKDATA.Count with each entry, mirroring set so that a
    /// record written here reads back into the same values.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Byte(bBuffer, nISMAIN);
        PKMAKER.make_Long(bBuffer, nCODE);
        PKMAKER.make_Byte(bBuffer, nLEVEL);
        int nCNT = lATKDATA.Count;
        PKMAKER.make_Long(bBuffer, nCNT);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_SHIPATKDATA_R item = lATKDATA[i];
            item.get(bBuffer);
        }
    }
    /// <summary>
    /// Resets the scalars, then clears each attack entry and empties the list.
    /// </summary>
    public void clear()
    {
        nISMAIN = 0;
        nCODE = 0;
        nLEVEL = 0;
        for (int i = 0; i < lATKDATA.Count; i++)
        {
            stINFO_SHIPATKDATA_R item = lATKDATA[i];
            item.clear();
        }
        lATKDATA.Clear();
    }
}

/// <summary>
/// Pet as used in a fleet. The wire starts with the stATKDATA fields written inline without a
/// count, then a counted ability list, then two index Longs, the code, and three Byte fields.
/// </summary>
public class stINFO_GAMEPET_R
{
    public stINFO_PETATKDATA_R stATKDATA;
    public List<stINFO_PETABILITY_R> lABILITY;
    public int nIDX_H;
    public int nIDX_L;
    public int nCODE;
    public int nLEVEL;
    public int nPOS;
    public int nGRADE;
    public stINFO_GAMEPET_R()
    {
        stATKDATA = new stINFO_PETATKDATA_R();
        lABILITY = new List<stINFO_PETABILITY_R>();
        nIDX_H = 0;
        nIDX_L = 0;
        nCODE = 0;
        nLEVEL = 0;
        nPOS = 0;
        nGRADE = 0;
    }
    ~stINFO_GAMEPET_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        // The inline attack data is read first, so its four fields come before the ability count.
        // stATKDATA is reused rather than replaced, which works because it is a single object with
        // no list.
        stATKDATA.set(bBuffer);
        int nCNT = 0;
        nCNT = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_PETABILITY_R item = new stINFO_PETABILITY_R();
            item.set(bBuffer);
            lABILITY.Add(item);
        }
        nIDX_H = PKMAKER.get_Long(bBuffer);
        nIDX_L = PKMAKER.get_Long(bBuffer);
        nCODE = PKMAKER.get_Long(bBuffer);
        nLEVEL = PKMAKER.get_Byte(bBuffer);
        nPOS = PKMAKER.get_Byte(bBuffer);
        nGRADE = PKMAKER.get_Byte(bBuffer);
    }
    /// <summary>
    /// Writes fields in the same sequence as set: attack data, ability count and entries, then the
    /// scalars.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        stATKDATA.get(bBuffer);
        int nCNT = lABILITY.Count;
        PKMAKER.make_Long(bBuffer, nCNT);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_PETABILITY_R item = lABILITY[i];
            item.get(bBuffer);
        }
        PKMAKER.make_Long(bBuffer, nIDX_H);
        PKMAKER.make_Long(bBuffer, nIDX_L);
        PKMAKER.make_Long(bBuffer, nCODE);
        PKMAKER.make_Byte(bBuffer, nLEVEL);
        PKMAKER.make_Byte(bBuffer, nPOS);
        PKMAKER.make_Byte(bBuffer, nGRADE);
    }
    public void clear()
    {
        stATKDATA.clear();
        for (int i = 0; i < lABILITY.Count; i++)
        {
            stINFO_PETABILITY_R item = lABILITY[i];
            item.clear();
        }
        lABILITY.Clear();
        nIDX_H = 0;
        nIDX_L = 0;
        nCODE = 0;
        nLEVEL = 0;
        nPOS = 0;
        nGRADE = 0;
    }
}

/// <summary>
/// A fleet, made of a counted list of ships followed by a counted list of pets. Each ship and pet
/// carries variable-length nested data, so the pet count's position is known only after every ship
/// has been read in full.
/// </summary>
public class stINFO_GAMEFLEETINFO_R
{
    public List<stINFO_GAMESHIP_R> lMYSHIP;
    public List<stINFO_GAMEPET_R> lMYPET;
    public stINFO_GAMEFLEETINFO_R()
    {
        lMYSHIP = new List<stINFO_GAMESHIP_R>();
        lMYPET = new List<stINFO_GAMEPET_R>();
    }
    ~stINFO_GAMEFLEETINFO_R()
    {
    }
    /// <summary>
    /// Reads all ships and then all pets. Each element parses its own nested lists, which keeps the
    /// buffer position correct for the next element. New entries are appended to lMYSHIP and
    /// lMYPET.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        int nCNT = 0;
        nCNT = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_GAMESHIP_R item = new stINFO_GAMESHIP_R();
            item.set(bBuffer);
            lMYSHIP.Add(item);
        }

        // The pet count follows the last byte of the last ship's attack list, and it is read as a
        // Long like every list count in these records.
        nCNT = 0;
        nCNT = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_GAMEPET_R item = new stINFO_GAMEPET_R();
            item.set(bBuffer);
            lMYPET.Add(item);
        }
    }
    /// <summary>
    /// Writes the ship count and each ship, then the pet count and each pet, matching the order set
    /// expects.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        int nCNT = lMYSHIP.Count;
        PKMAKER.make_Long(bBuffer, nCNT);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_GAMESHIP_R item = lMYSHIP[i];
            item.get(bBuffer);
        }

        nCNT = lMYPET.Count;
        PKMAKER.make_Long(bBuffer, nCNT);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_GAMEPET_R item = lMYPET[i];
            item.get(bBuffer);
        }
    }
    /// <summary>
    /// Clears in cascade: each ship clears its attack list and each pet its attack data and
    /// abilities, and then both fleet lists are emptied.
    /// </summary>
    public void clear()
    {
        for (int i = 0; i < lMYSHIP.Count; i++)
        {
            stINFO_GAMESHIP_R item = lMYSHIP[i];
            item.clear();
        }
        lMYSHIP.Clear();

        for (int i = 0; i < lMYPET.Count; i++)
        {
            stINFO_GAMEPET_R item = lMYPET[i];
            item.clear();
        }
        lMYPET.Clear();
    }
}

/// <summary>
/// Spawn entry of three Longs, nROT_START, nROT_END and nPER_SPAWN in that order, used as an
/// element of stINFO_MONSTERINFO_R.lSPAWNDATA.
/// </summary>
public class stINFO_SPAWNDATA_R
{
    public int nROT_START;
    public int nROT_END;
    public int nPER_SPAWN;
    public stINFO_SPAWNDATA_R()
    {
        nROT_START = 0;
        nROT_END = 0;
        nPER_SPAWN = 0;
    }
    ~stINFO_SPAWNDATA_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        nROT_START = PKMAKER.get_Long(bBuffer);
        nROT_END = PKMAKER.get_Long(bBuffer);
        nPER_SPAWN = PKMAKER.get_Long(bBuffer);
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Long(bBuffer, nROT_START);
        PKMAKER.make_Long(bBuffer, nROT_END);
        PKMAKER.make_Long(bBuffer, nPER_SPAWN);
    }
    public void clear()
    {
        nROT_START = 0;
        nROT_END = 0;
        nPER_SPAWN = 0;
    }
}

/// <summary>
/// Monster settings, encoded as a Long code, a string type, sixteen Longs of timing, score, hit
/// point and percentage values, and a trailing counted list of spawn entries.
/// </summary>
public class stINFO_MONSTERINFO_R
{
    public int nCODE;
    public string szTYPE;
    public int nSEC_SPAWN_MIN;
    public int nSEC_SPAWN_MAX;
    public int nSEC_SPAWN_GAP;
    public int nSEC_SPEED;
    public int nVAL_SCORE;
    public int nVAL_BONUS;
    public int nVAL_HITPOINT;
    public int nPER_DEFENCE;
    public int nPER_DROPCOIN;
    public int nPER_GEM1;
    public int nPER_GEM2;
    public int nPER_GEM3;
    public int nPER_GEM4;
    public int nPER_ITEM;
    public int nVAL_Y_VALUE;
    public int nSEC_REACT_SPD;
    public List<stINFO_SPAWNDATA_R> lSPAWNDATA;
    public stINFO_MONSTERINFO_R()
    {
        nCODE = 0;
        szTYPE = string.Empty;
        nSEC_SPAWN_MIN = 0;
        nSEC_SPAWN_MAX = 0;
        nSEC_SPAWN_GAP = 0;
        nSEC_SPEED = 0;
        nVAL_SCORE = 0;
        nVAL_BONUS = 0;
        nVAL_HITPOINT = 0;
        nPER_DEFENCE = 0;
        nPER_DROPCOIN = 0;
        nPER_GEM1 = 0;
        nPER_GEM2 = 0;
        nPER_GEM3 = 0;
        nPER_GEM4 = 0;
        nPER_ITEM = 0;
        nVAL_Y_VALUE = 0;
        nSEC_REACT_SPD = 0;
        lSPAWNDATA = new List<stINFO_SPAWNDATA_R>();
    }
    ~stINFO_MONSTERINFO_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        nCODE = PKMAKER.get_Long(bBuffer);
        // szTYPE is the only string in these records and sits between nCODE and the timing fields.
        // Its length and text encoding are handled by PKMAKER's get_String and make_String.
        szTYPE = PKMAKER.get_String(bBuffer);
        nSEC_SPAWN_MIN = PKMAKER.get_Long(bBuffer);
        nSEC_SPAWN_MAX = PKMAKER.get_Long(bBuffer);
        nSEC_SPAWN_GAP = PKMAKER.get_Long(bBuffer);
        nSEC_SPEED = PKMAKER.get_Long(bBuffer);
        nVAL_SCORE = PKMAKER.get_Long(bBuffer);
        nVAL_BONUS = PKMAKER.get_Long(bBuffer);
        nVAL_HITPOINT = PKMAKER.get_Long(bBuffer);
        nPER_DEFENCE = PKMAKER.get_Long(bBuffer);
        nPER_DROPCOIN = PKMAKER.get_Long(bBuffer);
        nPER_GEM1 = PKMAKER.get_Long(bBuffer);
        nPER_GEM2 = PKMAKER.get_Long(bBuffer);
        nPER_GEM3 = PKMAKER.get_Long(bBuffer);
        nPER_GEM4 = PKMAKER.get_Long(bBuffer);
        nPER_ITEM = PKMAKER.get_Long(bBuffer);
        nVAL_Y_VALUE = PKMAKER.get_Long(bBuffer);
        nSEC_REACT_SPD = PKMAKER.get_Long(bBuffer);
        // The spawn list comes last, so its count is read only after nSEC_REACT_SPD. Entries are
        // appended to lSPAWNDATA.
        int nCNT = 0;
        nCNT = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_SPAWNDATA_R item = new stINFO_SPAWNDATA_R();
            item.set(bBuffer);
            lSPAWNDATA.Add(item);
        }
    }
    /// <summary>
    /// Writes the same sequence as set: code, string, sixteen Longs, then lSPAWNDATA.Count and each
    /// entry.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Long(bBuffer, nCODE);
        PKMAKER.make_String(bBuffer, szTYPE);
        PKMAKER.make_Long(bBuffer, nSEC_SPAWN_MIN);
        PKMAKER.make_Long(bBuffer, nSEC_SPAWN_MAX);
        PKMAKER.make_Long(bBuffer, nSEC_SPAWN_GAP);
        PKMAKER.make_Long(bBuffer, nSEC_SPEED);
        PKMAKER.make_Long(bBuffer, nVAL_SCORE);
        PKMAKER.make_Long(bBuffer, nVAL_BONUS);
        PKMAKER.make_Long(bBuffer, nVAL_HITPOINT);
        PKMAKER.make_Long(bBuffer, nPER_DEFENCE);
        PKMAKER.make_Long(bBuffer, nPER_DROPCOIN);
        PKMAKER.make_Long(bBuffer, nPER_GEM1);
        PKMAKER.make_Long(bBuffer, nPER_GEM2);
        PKMAKER.make_Long(bBuffer, nPER_GEM3);
        PKMAKER.make_Long(bBuffer, nPER_GEM4);
        PKMAKER.make_Long(bBuffer, nPER_ITEM);
        PKMAKER.make_Long(bBuffer, nVAL_Y_VALUE);
        PKMAKER.make_Long(bBuffer, nSEC_REACT_SPD);
        int nCNT = lSPAWNDATA.Count;
        PKMAKER.make_Long(bBuffer, nCNT);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_SPAWNDATA_R item = lSPAWNDATA[i];
            item.get(bBuffer);
        }
    }
    /// <summary>
    /// Restores the constructed state, including szTYPE, and empties the spawn list after clearing
    /// each entry.
    /// </summary>
    public void clear()
    {
        nCODE = 0;
        szTYPE = string.Empty;
        nSEC_SPAWN_MIN = 0;
        nSEC_SPAWN_MAX = 0;
        nSEC_SPAWN_GAP = 0;
        nSEC_SPEED = 0;
        nVAL_SCORE = 0;
        nVAL_BONUS = 0;
        nVAL_HITPOINT = 0;
        nPER_DEFENCE = 0;
        nPER_DROPCOIN = 0;
        nPER_GEM1 = 0;
        nPER_GEM2 = 0;
        nPER_GEM3 = 0;
        nPER_GEM4 = 0;
        nPER_ITEM = 0;
        nVAL_Y_VALUE = 0;
        nSEC_REACT_SPD = 0;
        for (int i = 0; i < lSPAWNDATA.Count; i++)
        {
            stINFO_SPAWNDATA_R item = lSPAWNDATA[i];
            item.clear();
        }
        lSPAWNDATA.Clear();
    }
}

/// <summary>
/// Drop entry of two Longs, nCODE then nPER_DROP.
/// </summary>
public class stINFO_DROPITEMDATA_R
{
    public int nCODE;
    public int nPER_DROP;
    public stINFO_DROPITEMDATA_R()
    {
        nCODE = 0;
        nPER_DROP = 0;
    }
    ~stINFO_DROPITEMDATA_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        nCODE = PKMAKER.get_Long(bBuffer);
        nPER_DROP = PKMAKER.get_Long(bBuffer);
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Long(bBuffer, nCODE);
        PKMAKER.make_Long(bBuffer, nPER_DROP);
    }
    public void clear()
    {
        nCODE = 0;
        nPER_DROP = 0;
    }
}

/// <summary>
/// Speed entry of three Longs, nROT_START, nROT_END and nSEC_SPD. It has the same layout as
/// stINFO_SPAWNDATA_R and is used as an element of stINFO_MOVESPDDATA_R.lSPDDATA.
/// </summary>
public class stINFO_ROTSPDDATA_R
{
    public int nROT_START;
    public int nROT_END;
    public int nSEC_SPD;
    public stINFO_ROTSPDDATA_R()
    {
        nROT_START = 0;
        nROT_END = 0;
        nSEC_SPD = 0;
    }
    ~stINFO_ROTSPDDATA_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        nROT_START = PKMAKER.get_Long(bBuffer);
        nROT_END = PKMAKER.get_Long(bBuffer);
        nSEC_SPD = PKMAKER.get_Long(bBuffer);
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Long(bBuffer, nROT_START);
        PKMAKER.make_Long(bBuffer, nROT_END);
        PKMAKER.make_Long(bBuffer, nSEC_SPD);
    }
    public void clear()
    {
        nROT_START = 0;
        nROT_END = 0;
        nSEC_SPD = 0;
    }
}

/// <summary>
/// Movement speed set, encoded as a Byte code followed by a counted list of stINFO_ROTSPDDATA_R
/// entries.
/// </summary>
public class stINFO_MOVESPDDATA_R
{
    public int nCODE;
    public List<stINFO_ROTSPDDATA_R> lSPDDATA;
    public stINFO_MOVESPDDATA_R()
    {
        nCODE = 0;
        lSPDDATA = new List<stINFO_ROTSPDDATA_R>();
    }
    ~stINFO_MOVESPDDATA_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        // nCODE is a Byte here, unlike the Long nCODE in the monster, drop and pet records, so
        // each record's code width has to be matched on its own.
        nCODE = PKMAKER.get_Byte(bBuffer);
        int nCNT = 0;
        nCNT = PKMAKER.get_Long(bBuffer);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_ROTSPDDATA_R item = new stINFO_ROTSPDDATA_R();
            item.set(bBuffer);
            lSPDDATA.Add(item);
        }
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Byte(bBuffer, nCODE);
        int nCNT = lSPDDATA.Count;
        PKMAKER.make_Long(bBuffer, nCNT);
        for (int i = 0; i < nCNT; i++)
        {
            stINFO_ROTSPDDATA_R item = lSPDDATA[i];
            item.get(bBuffer);
        }
    }
    public void clear()
    {
        nCODE = 0;
        for (int i = 0; i < lSPDDATA.Count; i++)
        {
            stINFO_ROTSPDDATA_R item = lSPDDATA[i];
            item.clear();
        }
        lSPDDATA.Clear();
    }
}

/// <summary>
/// Score multiplier, encoded as a Byte nCODE followed by a Long nVAL_MULTI.
/// </summary>
public class stINFO_SCOREMULTIDATA_R
{
    public int nCODE;
    public int nVAL_MULTI;
    public stINFO_SCOREMULTIDATA_R()
    {
        nCODE = 0;
        nVAL_MULTI = 0;
    }
    ~stINFO_SCOREMULTIDATA_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        nCODE = PKMAKER.get_Byte(bBuffer);
        nVAL_MULTI = PKMAKER.get_Long(bBuffer);
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Byte(bBuffer, nCODE);
        PKMAKER.make_Long(bBuffer, nVAL_MULTI);
    }
    public void clear()
    {
        nCODE = 0;
        nVAL_MULTI = 0;
    }
}

/// <summary>
/// Fever settings, encoded as a Byte nCODE followed by seven Longs in declaration order.
/// </summary>
public class stINFO_FEVERINFO_R
{
    public int nCODE;
    public int nVAL_KILL;
    public int nVAL_GROW;
    public int nSEC_CHARSPD;
    public int nPER_GROWSPD;
    public int nPER_MAXSPD;
    public int nSEC_TIME;
    public int nSEC_MON_SPAWN;
    public stINFO_FEVERINFO_R()
    {
        nCODE = 0;
        nVAL_KILL = 0;
        nVAL_GROW = 0;
        nSEC_CHARSPD = 0;
        nPER_GROWSPD = 0;
        nPER_MAXSPD = 0;
        nSEC_TIME = 0;
        nSEC_MON_SPAWN = 0;
    }
    ~stINFO_FEVERINFO_R()
    {
    }
    /// <summary>
    /// Reads the seven Longs in the same order that get writes them. There is no list, so the
    /// record has a fixed length of one Byte plus seven Longs.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        nCODE = PKMAKER.get_Byte(bBuffer);
        nVAL_KILL = PKMAKER.get_Long(bBuffer);
        nVAL_GROW = PKMAKER.get_Long(bBuffer);
        nSEC_CHARSPD = PKMAKER.get_Long(bBuffer);
        nPER_GROWSPD = PKMAKER.get_Long(bBuffer);
        nPER_MAXSPD  = PKMAKER.get_Long(bBuffer);
        nSEC_TIME = PKMAKER.get_Long(bBuffer);
        nSEC_MON_SPAWN = PKMAKER.get_Long(bBuffer);
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Byte(bBuffer, nCODE);
        PKMAKER.make_Long(bBuffer, nVAL_KILL);
        PKMAKER.make_Long(bBuffer, nVAL_GROW);
        PKMAKER.make_Long(bBuffer, nSEC_CHARSPD);
        PKMAKER.make_Long(bBuffer, nPER_GROWSPD);
        PKMAKER.make_Long(bBuffer, nPER_MAXSPD);
        PKMAKER.make_Long(bBuffer, nSEC_TIME);
        PKMAKER.make_Long(bBuffer, nSEC_MON_SPAWN);

    }
    public void clear()
    {
        nCODE = 0;
        nVAL_KILL = 0;
        nVAL_GROW = 0;
        nSEC_CHARSPD = 0;
        nPER_GROWSPD = 0;
        nPER_MAXSPD = 0;
        nSEC_TIME = 0;
        nSEC_MON_SPAWN = 0;
    }
}

/// <summary>
/// Pet kill counter, encoded as three Longs: the nIDX_H and nIDX_L pair in the same order as
/// stINFO_PETDETAIL_R, then nKILLCOUNT.
/// </summary>
public class stINFO_PETKILLDATA_R
{
    public int nIDX_H;
    public int nIDX_L;
    public int nKILLCOUNT;
    public stINFO_PETKILLDATA_R()
    {
        nIDX_H = 0;
        nIDX_L = 0;
        nKILLCOUNT = 0;
    }
    ~stINFO_PETKILLDATA_R()
    {
    }
    public void set(ByteBuffer[] bBuffer)
    {
        nIDX_H = PKMAKER.get_Long(bBuffer);
        nIDX_L = PKMAKER.get_Long(bBuffer);
        nKILLCOUNT = PKMAKER.get_Long(bBuffer);
    }
    public void get(ByteBuffer bBuffer)
    {
        PKMAKER.make_Long(bBuffer, nIDX_H);
        PKMAKER.make_Long(bBuffer, nIDX_L);
        PKMAKER.make_Long(bBuffer, nKILLCOUNT);
    }
    public void clear()
    {
        nIDX_H = 0;
        nIDX_L = 0;
        nKILLCOUNT = 0;
    }
}

/// <summary>
/// User info, built from sub-records whose own set, get and clear define their fields. Only
/// nISFRIEND is encoded here directly, as a Byte.
/// </summary>
public class stINFO_USERINFO_R
{
    public stINFO_PROFILEINFO stPROFILE;
    public stINFO_USERRECORD stRECORD;
    public stINFO_CONNECTINFO stCONNECTINFO;
    public int nISFRIEND;
    public stINFO_FLEETINFO_R stMYFLEET;
    public stINFO_USERINFO_R()
    {
        stPROFILE = new stINFO_PROFILEINFO();
        stRECORD = new stINFO_USERRECORD();
        stCONNECTINFO = new stINFO_CONNECTINFO();
        nISFRIEND = 0;
        stMYFLEET = new stINFO_FLEETINFO_R();
    }
    ~stINFO_USERINFO_R()
    {
    }
    /// <summary>
    /// Hands the buffer to each sub-record in turn: profile, record, connect info, then nISFRIEND,
    /// then the fleet. Each sub-record consumes its own fields, so this order must match get and
    /// the server.
    /// </summary>
    public void set(ByteBuffer[] bBuffer)
    {
        stPROFILE.set(bBuffer);
        stRECORD.set(bBuffer);
        stCONNECTINFO.set(bBuffer);
        nISFRIEND = PKMAKER.get_Byte(bBuffer);
        // stMYFLEET is of type stINFO_FLEETINFO_R, not stINFO_GAMEFLEETINFO_R, so its layout comes
        // from that type rather than from the fleet record above.
        stMYFLEET.set(bBuffer);
    }
    /// <summary>
    /// Writes the sub-records and nISFRIEND in the same order that set reads them.
    /// </summary>
    public void get(ByteBuffer bBuffer)
    {
        stPROFILE.get(bBuffer);
        stRECORD.get(bBuffer);
        stCONNECTINFO.get(bBuffer);
        PKMAKER.make_Byte(bBuffer, nISFRIEND);
        stMYFLEET.get(bBuffer);
    }
    /// <summary>
    /// Delegates to each sub-record's clear and zeroes nISFRIEND, keeping the same sub-record
    /// objects rather than replacing them.
    /// </summary>
    public void clear()
    {
        stPROFILE.clear();
        stRECORD.clear();
        stCONNECTINFO.clear();
        nISFRIEND = 0;
        stMYFLEET.clear();
    }
}

/// <summary>
/// 字节槽
/// </summary>
public class TssSdtByteSlot
{
    /// <summary>
    /// Ring of cs_value_array_size (3) stored values, of which only the entry at m_index is
    /// current.
    /// </summary>
    byte[] m_value;
    /// <summary>
    /// This key belongs to the current entry only; each SetValue replaces it, so older entries no
    /// longer decode.
    /// </summary>
    byte m_xor_key;
    int m_index;
    /// <summary>
    /// Random.Shared.Next never returns a negative number, so the modulo gives a start index from 0
    /// to 2.
    /// </summary>
    public TssSdtByteSlot()
    {
        m_value = new byte[TssSdtDataTypeFactory.GetValueArraySize()];
        m_index = TssSdtDataTypeFactory.GetRandomValueIndex() % m_value.Length;
    }

    /// <summary>
    /// Returns a fresh slot with its own random start index.
    /// </summary>
    public static TssSdtByteSlot NewSlot(TssSdtByteSlot slot)
    {
        CollectSlot(slot);

        return new TssSdtByteSlot();
    }

    static private void CollectSlot(TssSdtByteSlot slot)
    {
    }

    /// <summary>
    /// Each write moves one step around the ring with a new key: from index 2 the next write goes
    /// to 0, then to 1.
    /// </summary>
    public void SetValue(byte v)
    {
        //随机生成新的key
        m_xor_key = TssSdtDataTypeFactory.GetByteXORKey();

        //获得下一下标
        int next_index = m_index + 1;
        if (next_index == m_value.Length)
        {
            next_index = 0;
        }

        //重新生成新值
        byte new_value = (byte)(v ^ m_xor_key);

        //填充
        m_value[next_index] = new_value;

        //更新记录
        m_index = next_index;

    }

    /// <summary>
    /// XORing the stored byte with the key it was written with gives back the value. For example, 5
    /// stored under key 3 is 6, and 6 ^ 3 is 5.
    /// </summary>
    public byte GetValue()
    {
        byte v = m_value[m_index];
        v = (byte)(v ^ m_xor_key);
        return v;
    }

}

/// <summary>
/// 浮点数槽
/// </summary>
public class TssSdtFloatSlot
{
    float[] m_value;
    byte m_xor_key;
    int m_index;


    public TssSdtFloatSlot()
    {
        m_value = new float[TssSdtDataTypeFactory.GetValueArraySize()];
        m_index = TssSdtDataTypeFactory.GetRandomValueIndex() % m_value.Length;
    }

    public static TssSdtFloatSlot NewSlot(TssSdtFloatSlot slot)
    {
        CollectSlot(slot);

        return new TssSdtFloatSlot();
    }

    static private void CollectSlot(TssSdtFloatSlot slot)
    {
    }

    /// <summary>
    /// Same ring and key scheme as the byte slot, with GetFloatXORValue spreading the key over the
    /// float's 32 bits.
    /// </summary>
    public void SetValue(float v)
    {
        //随机生成新的key
        m_xor_key = TssSdtDataTypeFactory.GetByteXORKey();

        //获得下一下标
        int next_index = m_index + 1;
        if (next_index == m_value.Length)
        {
            next_index = 0;
        }

        //重新生成新值
        float new_value = TssSdtDataTypeFactory.GetFloatXORValue(v, m_xor_key);

        //填充
        m_value[next_index] = new_value;

        //更新记录
        m_index = next_index;
    }

    public float GetValue()
    {
        float v = m_value[m_index];

        //异或
        v = TssSdtDataTypeFactory.GetFloatXORValue(v, m_xor_key);
        return v;
    }
}

/// <summary>
/// 双精度浮点数槽
/// </summary>
public class TssSdtDoubleSlot
{
    double[] m_value;
    byte m_xor_key;
    int m_index;

    public TssSdtDoubleSlot()
    {
        m_value = new double[TssSdtDataTypeFactory.GetValueArraySize()];
        m_index = TssSdtDataTypeFactory.GetRandomValueIndex() % m_value.Length;
    }

    public static TssSdtDoubleSlot NewSlot(TssSdtDoubleSlot slot)
    {
        CollectSlot(slot);

        return new TssSdtDoubleSlot();
    }

    static private void CollectSlot(TssSdtDoubleSlot slot)
    {
    }

    /// <summary>
    /// As in the float slot, but over the double's 64 bits through GetDoubleXORValue.
    /// </summary>
    public void SetValue(double v)
    {
        //随机生成新的key
        m_xor_key = TssSdtDataTypeFactory.GetByteXORKey();

        //获得下一下标
        int next_index = m_index + 1;
        if (next_index == m_value.Length)
        {
            next_index = 0;
        }

        //重新生成新值
        double new_value = TssSdtDataTypeFactory.GetDoubleXORValue(v, m_xor_key);

        //填充
        m_value[next_index] = new_value;

        //更新记录
        m_index = next_index;
    }

    public double GetValue()
    {
        double v = m_value[m_index];

        //异或
        v = TssSdtDataTypeFactory.GetDoubleXORValue(v, m_xor_key);
        return v;
    }
}

#region 以下内容由T4生成，如需修改请修改相关文件

public class TssSdtDouble
{

    /// <summary>
    /// Created on first read or write when the wrapper was built with new rather than with
    /// NewTssSdtDouble.
    /// </summary>
    TssSdtDoubleSlot m_slot;

    public TssSdtDouble() { }

    public static TssSdtDouble NewTssSdtDouble()
    {
        return new TssSdtDouble()
        {
            m_slot = TssSdtDoubleSlot.NewSlot(null),
        };
    }

    double GetValue()
    {
        if (m_slot == null)
        {
            m_slot = TssSdtDoubleSlot.NewSlot(null);
        }

        return m_slot.GetValue();
    }

    void SetValue(double v)
    {
        if (m_slot == null)
        {
            m_slot = TssSdtDoubleSlot.NewSlot(null);
        }

        m_slot.SetValue(v);
    }

    /// <summary>
    /// Formats the decoded value, not the stored bits.
    /// </summary>
    public override string ToString()
    {
        return string.Format("{0}", this.GetValue());
    }

    /// <summary>
    /// A null wrapper converts to 0.
    /// </summary>
    public static implicit operator double(TssSdtDouble v)
    {
        if (v == null)
        {
            return default(double);
        }

        return v.GetValue();
    }

    /// <summary>
    /// Each conversion builds a new wrapper and a new slot, so assigning a double replaces the
    /// object rather than updating it.
    /// </summary>
    public static implicit operator TssSdtDouble(double v)
    {
        TssSdtDouble value = new TssSdtDouble();
        value.SetValue(v);

        return value;
    }

    /// <summary>
    /// Returns a new wrapper one above the operand's value; the operand itself keeps its slot and
    /// value.
    /// </summary>
    public static TssSdtDouble operator ++ (TssSdtDouble v)
    {
        TssSdtDouble new_v = new TssSdtDouble();
        if (v == null)
        {
            new_v.SetValue(default(double));
            return new_v;
        }
        
        double old_v = v.GetValue();
        old_v ++ ;
        new_v.SetValue(old_v);    
        return new_v;
    }

    /// <summary>
    /// Mirrors ++, giving a new wrapper one below.
    /// </summary>
    public static TssSdtDouble operator --(TssSdtDouble v)
    {
        TssSdtDouble new_v = new TssSdtDouble();
        if (v == null)
        {
            new_v.SetValue(default(double));
            return new_v;
        }
        
        double old_v = v.GetValue();
        old_v -- ;
        new_v.SetValue(old_v);    
        return new_v;
    }
}

#endregion

/// <summary>
/// Keys and ring positions for the slots above. A value is kept XORed with a byte key repeated
/// over all of its bytes, so the same call with the same key gives it back.
/// </summary>
public class TssSdtDataTypeFactory
{
    /// <summary>
    /// Length of every slot's ring.
    /// </summary>
    const int cs_value_array_size = 3;

    public static int GetValueArraySize()
    {
        return cs_value_array_size;
    }

    public static int GetRandomValueIndex()
    {
        return System.Random.Shared.Next();
    }

    /// <summary>
    /// Next(256) has an exclusive upper bound, so keys cover 0 through 255.
    /// </summary>
    public static byte GetByteXORKey()
    {
        return (byte)System.Random.Shared.Next(256);
    }

    public static float GetFloatXORValue(float v, byte key)
    {
        // Multiplying by 0x01010101 repeats the key in all four bytes, so 0x12 gives 0x12121212.
        // In the default unchecked context, keys from 0x80 wrap into the sign bit and keep the
        // same bit pattern.
        int bits = System.BitConverter.SingleToInt32Bits(v) ^ (key * 0x01010101);
        return System.BitConverter.Int32BitsToSingle(bits);
    }

    public static double GetDoubleXORValue(double v, byte key)
    {
        // 0x0101010101010101 does the same over eight bytes for the double's 64-bit pattern.
        long bits = System.BitConverter.DoubleToInt64Bits(v) ^ (key * 0x0101010101010101L);
        return System.BitConverter.Int64BitsToDouble(bits);
    }
}

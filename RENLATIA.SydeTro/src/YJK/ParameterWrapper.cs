using System;
using System.Collections.Generic;

namespace RENLATIA.YJK
{

  /// <summary>
  /// 带名称的参数列表
  /// </summary>
  class ParameterWrapper : RefElementWrapper
  {
    #region 实现类继承的接口

    /// <summary>
    /// 大小
    /// </summary>
    public override int Size
    {
      get
      {
       
        // Header through the name, plus the 4-byte length mark, plus 8 bytes per value. For
        // example, NameCount 4 with a mark of 12 gives 12 + 8 + 4 + 16 = 40.
        int rtv = 0;
      

        rtv += 12 + NameCount * 2;
        
          rtv += 4 + (int)MaterialInfoCount * 8;
        return rtv;
      }
    }

    #endregion

    #region 与外部实现相关的属性

    /// <summary>
    /// 材料类别
    /// </summary>
    public int MaterialType
    {
      get
      {
        return GetValue(m_data, m_nStartPos + 0);
      }
    }

    /// <summary>
    /// 名称长度
    /// </summary>
    public int MaterialNameCount
    {
      get
      {
        return GetValue(m_data, m_nStartPos + 4);
      }
    }

    /// <summary>
    /// 名称的字符数(即长度的两倍)
    /// </summary>
    public int BlackCount
    {
      get
      {
        return GetValue(m_data, m_nStartPos + 8);
      }
    }

    /// <summary>
    /// 材料名称
    /// </summary>
    public string MaterialName
    {
      get
      {
        // The material name is read starting at byte 4.
        return GetString(4);
      }
    }

    public int NameCount
    {
      get
      {
        return GetValue(m_data, m_nStartPos + 12);
      }
    }

    /// <summary>
    /// 名称的字符数(即长度的两倍)
    /// </summary>
    public int NameBlackCount
    {
      get
      {
        // Read at byte 14, which lies two bytes into the NameCount int that starts at byte 12.
        return GetValue(m_data, m_nStartPos + 14);
      }
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name
    {
      get
      {
        return GetString(16);
      }
    }

    /// <summary>
    /// 参数长度标记值，一般为4/8/12
    /// </summary>
    public int MaterialInfoSign
    {
      get
      {
        // The length mark follows the name, which takes two bytes per character. Its position
        // therefore moves with NameCount.
        return GetValue(m_data, m_nStartPos + 12 + NameCount * 2);
      }
    }

    /// <summary>
    /// 信息个数
    /// </summary>
    public double MaterialInfoCount
    {
      get
      {
        // Integer division happens before the result is widened to double. A mark of 12 gives 2, 8
        // gives 1, 4 gives 0, and anything below 4 gives zero or less.
        return MaterialInfoSign / 4 - 1;
      }
    }

    /// <summary>
    /// 材料信息
    /// </summary>
    public List<double> MaterialInfo
    {
      get
      {
        List<double> rtvList = new List<double>((int)MaterialInfoCount);
        for (int i = 0; i < MaterialInfoCount; i++)
        {
         
          // Values start 4 bytes after the length mark, one every 8 bytes. Only the first 4 bytes
          // of each slot are read, as an int.
          int nstartPos = m_nStartPos + 12 + NameCount * 2;
          rtvList.Add(BitConverter.ToInt32(m_data, nstartPos + (4 + 8 * i)));
        }
        return rtvList;
      }
      set
      {
        // A wrapper without a buffer cannot store values.
        if (m_data == null)
        {
          throw new System.Exception("没有为参数分配数据空间");
        }

        // 空数据并没分配内存，所以需要检查数据大小，需要的话重新分配内存
        if (value.Count > MaterialInfoCount)
        {
          // Grows the buffer by 8 bytes per extra value. The new space is inserted at the end of
          // this element, and the bytes that follow it move back by that much.
          byte[] olddata = m_data;
          int nEnd = m_nStartPos + Size;
          int nGrow = (int)((value.Count - MaterialInfoCount)) * 8;
          m_data = new byte[m_data.Length + nGrow];
          for (int i = 0; i < olddata.Length; i++)
          {
            m_data[i < nEnd ? i : i + nGrow] = olddata[i];
          }
        }
        {
          // 保存材料个数+1
          int nstartPos = m_nStartPos + 12 + NameCount * 2;
          // The mark stored is (count + 1) × 4, which is the inverse of MaterialInfoCount. For
          // example, 2 values store 12.
          byte[] byte_value = BitConverter.GetBytes((int)((value.Count + 1) * 4));
          for (int i = 0; i < byte_value.Length; i++)
          {
            m_data[nstartPos + i] = byte_value[i];
          }
        }

        // 保存材料参数
        for (int i = 0; i < value.Count; i++)
        {
          int nstartPos = m_nStartPos + 12 + NameCount * 2;
          double vvvv = value[i];
          // The value is truncated to an int and written into the low 4 bytes of its 8-byte slot.
          // The other 4 bytes are left as they were.
          byte[] byte_value = BitConverter.GetBytes((int)vvvv);
          for (int j = 0; j < byte_value.Length; j++)
          {
            m_data[nstartPos + 4 + i * 8 + j] = byte_value[j];
          }


        }
      }
    }


    #endregion

    #region 构造函数

    public ParameterWrapper(byte[] data, int nStartPos, int nIndex, int nCount)
      : base(data, nStartPos, nIndex, nCount)
    {



    }

    #endregion

    #region 覆写函数

    public override string ToString()
    {
      string rtv = base.ToString() + "材料:" + MaterialName;
      // Each pass rebuilds the whole MaterialInfo list from the buffer.
      for (int i = 0; i < MaterialInfoCount; i++)
      {
        rtv += MaterialInfo[i] + ",";
      }
      // Strips only the trailing comma left after the last value.
      return rtv.TrimEnd(',');
    }

    #endregion

  }

}

namespace RENLATIA.YJK
{
    // The section kinds that a load record names by their section name (LoadWrapper.CreateSection).

    /// <summary>
    /// AZUMA钢骨组合构件: a section read with the common section fields only.
    /// </summary>
    class AZUMA钢骨组合构件SectionWrapper : SectionWrapper
    {
        public AZUMA钢骨组合构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// DoubleC形截面: a section read with the common section fields only.
    /// </summary>
    class DoubleC形截面SectionWrapper : SectionWrapper
    {
        public DoubleC形截面SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// DoubleZ形截面: a section read with the common section fields only.
    /// </summary>
    class DoubleZ形截面SectionWrapper : SectionWrapper
    {
        public DoubleZ形截面SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 其它: a section read with the common section fields only.
    /// </summary>
    class 其它SectionWrapper : SectionWrapper
    {
        public 其它SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 厚钢板组合圆钢管: a section read with the common section fields only.
    /// </summary>
    class 厚钢板组合圆钢管SectionWrapper : SectionWrapper
    {
        public 厚钢板组合圆钢管SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 双T形钢组合构件: a section read with the common section fields only.
    /// </summary>
    class 双T形钢组合构件SectionWrapper : SectionWrapper
    {
        public 双T形钢组合构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 双工字钢组合梁: a section read with the common section fields only.
    /// </summary>
    class 双工字钢组合梁SectionWrapper : SectionWrapper
    {
        public 双工字钢组合梁SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 双槽钢组合梁: a section read with the common section fields only.
    /// </summary>
    class 双槽钢组合梁SectionWrapper : SectionWrapper
    {
        public 双槽钢组合梁SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 双角钢组合梁: a section read with the common section fields only.
    /// </summary>
    class 双角钢组合梁SectionWrapper : SectionWrapper
    {
        public 双角钢组合梁SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 地下室逆作法外挂墙截面: a section read with the common section fields only.
    /// </summary>
    class 地下室逆作法外挂墙截面SectionWrapper : SectionWrapper
    {
        public 地下室逆作法外挂墙截面SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 地下室逆作法外挂板构件: a section read with the common section fields only.
    /// </summary>
    class 地下室逆作法外挂板构件SectionWrapper : SectionWrapper
    {
        public 地下室逆作法外挂板构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 型钢混凝土异形梯形混合墙: a section read with the common section fields only.
    /// </summary>
    class 型钢混凝土异形梯形混合墙SectionWrapper : SectionWrapper
    {
        public 型钢混凝土异形梯形混合墙SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 型钢混凝土梯形混合墙: a section read with the common section fields only.
    /// </summary>
    class 型钢混凝土梯形混合墙SectionWrapper : SectionWrapper
    {
        public 型钢混凝土梯形混合墙SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 型钢混凝土箱形截面: a section read with the common section fields only.
    /// </summary>
    class 型钢混凝土箱形截面SectionWrapper : SectionWrapper
    {
        public 型钢混凝土箱形截面SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 型钢混凝土箱形边框柱墙: a section read with the common section fields only.
    /// </summary>
    class 型钢混凝土箱形边框柱墙SectionWrapper : SectionWrapper
    {
        public 型钢混凝土箱形边框柱墙SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 型钢箱型: a section read with the common section fields only.
    /// </summary>
    class 型钢箱型SectionWrapper : SectionWrapper
    {
        public 型钢箱型SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 梯形: a section read with the common section fields only.
    /// </summary>
    class 梯形SectionWrapper : SectionWrapper
    {
        public 梯形SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 槽形: a section read with the common section fields only.
    /// </summary>
    class 槽形SectionWrapper : SectionWrapper
    {
        public 槽形SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 混凝土: a section read with the common section fields only.
    /// </summary>
    class 混凝土SectionWrapper : SectionWrapper
    {
        public 混凝土SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 部分覆土式独立地下室外墙: a section read with the common section fields only.
    /// </summary>
    class 部分覆土式独立地下室外墙SectionWrapper : SectionWrapper
    {
        public 部分覆土式独立地下室外墙SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 钢筋混凝土圆形截面构件: a section read with the common section fields only.
    /// </summary>
    class 钢筋混凝土圆形截面构件SectionWrapper : SectionWrapper
    {
        public 钢筋混凝土圆形截面构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 钢筋混凝土方形截面构件: a section read with the common section fields only.
    /// </summary>
    class 钢筋混凝土方形截面构件SectionWrapper : SectionWrapper
    {
        public 钢筋混凝土方形截面构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 钢筋混凝土矩形截面构件: a section read with the common section fields only.
    /// </summary>
    class 钢筋混凝土矩形截面构件SectionWrapper : SectionWrapper
    {
        public 钢筋混凝土矩形截面构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 钢管叠合墙RABT施工法构件: a section read with the common section fields only.
    /// </summary>
    class 钢管叠合墙RABT施工法构件SectionWrapper : SectionWrapper
    {
        public 钢管叠合墙RABT施工法构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 钢管叠合墙逆作法构件: a section read with the common section fields only.
    /// </summary>
    class 钢管叠合墙逆作法构件SectionWrapper : SectionWrapper
    {
        public 钢管叠合墙逆作法构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 钢骨混凝土组合构件: a section read with the common section fields only.
    /// </summary>
    class 钢骨混凝土组合构件SectionWrapper : SectionWrapper
    {
        public 钢骨混凝土组合构件SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 高强螺栓: a section read with the common section fields only.
    /// </summary>
    class 高强螺栓SectionWrapper : SectionWrapper
    {
        public 高强螺栓SectionWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }

    /// <summary>
    /// 圆钢管 of a version 184 file: a round tube section (圆管) of that version's layout.
    /// </summary>
    class 圆钢管SectionWrapper_184 : 圆管SectionWrapper
    {
        public 圆钢管SectionWrapper_184(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
        }
    }
}

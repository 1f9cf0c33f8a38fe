/*
 * Models a column-cap element as a subclass of ElementWrapper, exposing integer counts and
 * identifiers, two strings, seven further int properties, a section and a text form. Two
 * constructors chain to the base: one passes a byte array and start position, the other passes a
 * StartPosWrapper. Both constructor bodies throw ApplicationException after the base constructor
 * has run, so no instance ever reaches a caller. Every property accessor, Section and ToString
 * also throw ApplicationException.
 */
using System;
using RENLATIA.SydeTro.Utils;
using RENLATIA.SydeTro.Section;

namespace RENLATIA.YJK
{
    // <summary>
    // 塔楼结构计算书 柱帽
    // </summary>
    class CapWrapper: ElementWrapper
    {
        #region 属性
        /// <summary>
        /// Public, writable field that starts null; no member of this class assigns it.
        /// </summary>
        public StartPosWrapper _Start = null;

        /// <summary>
        /// Overrides the base Size member, but reading it throws ApplicationException instead of
        /// returning a length.
        /// </summary>
        public override int Size => throw new ApplicationException();

        /// <summary>
        /// 编号
        /// </summary>
        public int Num { get => throw new ApplicationException();set => throw new ApplicationException(); }

        /// <summary>
        /// 构件Id
        /// </summary>
        public int Id { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        /// <summary>
        /// Name1 and Name2 are plain int properties with no summary, and both accessors throw
        /// ApplicationException.
        /// </summary>
        public int Name1 { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        public int Name2 { get => throw new ApplicationException(); set => throw new ApplicationException(); }
        /// <summary>
        /// 定制组合数量
        /// </summary>
        public int CustomNameCout { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        /// <summary>
        /// 定制黑白名单数量
        /// </summary>
        public int CustomBlackCout { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        /// <summary>
        /// 定制组合字符串
        /// </summary>
        public string CustomName { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        /// <summary>
        /// 别名组合数量
        /// </summary>
        public int SectionNameCout { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        /// <summary>
        /// 别名黑白名单数量
        /// </summary>
        public int SectionBlackCout { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        /// <summary>
        /// 别名组合字符串
        /// </summary>
        public string SectionName { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        /// <summary>
        /// 后面字段起始位置
        /// </summary>
        public int MessageStart => throw new ApplicationException();

        /// <summary>
        /// This property and the six after it are all int, so any values they carry are whole
        /// numbers; each get and set throws ApplicationException.
        /// </summary>
        public int CapType { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        public int 柱帽长度 { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        public int 柱帽宽度 { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        public int 柱帽高 { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        public int 托板长度 { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        public int 托板宽度 { get => throw new ApplicationException(); set => throw new ApplicationException(); }

        public int 托板高 { get => throw new ApplicationException(); set => throw new ApplicationException(); }
        #endregion

        #region 构造

        /// <summary>
        /// The base constructor receives data, nStartPos and version first. The exception from this
        /// body then escapes the new expression, so callers must be ready to catch
        /// ApplicationException.
        /// </summary>
        public CapWrapper(byte[] data, int nStartPos, YJKVersion version) : base(data, nStartPos, version)
        {
            throw new ApplicationException();

        }
        /// <summary>
        /// Overload that takes a StartPosWrapper instead of a raw buffer and offset, and forwards
        /// it with version to the base.
        /// </summary>
        public CapWrapper(StartPosWrapper start, YJKVersion version) : base(start, version)
        {
            throw new ApplicationException();

        }

        #endregion

        #region 截面

        /// <summary>
        /// Read-only SectionBase getter that throws ApplicationException instead of producing a
        /// section.
        /// </summary>
        public SectionBase Section => throw new ApplicationException();

        #endregion

        #region 显示信息

        /// <summary>
        /// Overrides object.ToString, so string interpolation or string.Format on a CapWrapper
        /// throws ApplicationException.
        /// </summary>
        public override string ToString()
        {
            throw new ApplicationException();
        }

        #endregion

    }
}

namespace RENLATIA.Rebar.UI.PropertyEditor
{
    // The editors the settings window names for its display-setting rows. The property grid here
    // draws no editors of its own (its stand-in shows plain rows), so they carry nothing yet.

    /// <summary>
    /// 是/否
    /// </summary>
    public class yesNoPropertyEditor
    {
    }

    /// <summary>
    /// 系统字体
    /// </summary>
    public class SystemFontPropertyEditor
    {
    }

    /// <summary>
    /// 线型
    /// </summary>
    public class LinePropertyEditor
    {
    }

    /// <summary>
    /// 字号
    /// </summary>
    public class FontSizePropertyEditor
    {
    }

    /// <summary>
    /// 标注样式（第二个数字的处理）
    /// </summary>
    public class DoWithSecondNumberPropertyEditor
    {
    }
}

namespace RENLATIA.Rebar.UI.FenleVio
{
    /// <summary>
    /// 颜色：the settings window's colour editor (see the editors above).
    /// </summary>
    public class Colorful
    {
    }
}

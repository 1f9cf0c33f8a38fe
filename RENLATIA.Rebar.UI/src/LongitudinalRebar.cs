/*
 * Supplies the two row lists the helper window shows for longitudinal rebar: eleven preset bar
 * patterns and ten multiples of d. Each row is a dictionary keyed by column name, with "@" holding
 * a group label. A single lazily created instance serves every window, so a grade stored through
 * SelectedRebarGrade carries over to rows built later by any window.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI
{
  public class LongitudinalRebar : RalvoZa
  {
    private readonly int _sumRow;
    /// <summary>
    /// Shared by all callers of GetInstance for the life of the process.
    /// </summary>
    private static LongitudinalRebar _longitudinalRebar;

    /// <summary>
    /// Creates the instance on the first call and returns that same object afterwards.
    /// </summary>
    public static LongitudinalRebar GetInstance()
    {
      if (LongitudinalRebar._longitudinalRebar == null)
        LongitudinalRebar._longitudinalRebar = new LongitudinalRebar();
      return LongitudinalRebar._longitudinalRebar;
    }

    /// <summary>
    /// Private, so GetInstance is the only way to get an instance.
    /// </summary>
    private LongitudinalRebar()
    {
    }

    /// <summary>
    /// Builds 11 rows pairing entries of both tables by index. Each entry is "A+B*C". 数量 is B and
    /// 方式 is C from the first table, and 间距 is C from the second, so index 2 gives 3, 16 and 8.
    /// Both arrays must keep equal length. 钢筋强度 reads SelectedRebarGrade, so it is "HRB335"
    /// until a grade is set.
    /// </summary>
    public override List<Dictionary<string, string>> RebarDataSources()
    {
      List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
      string[] choices = new string[11]
      {
        "6+2*16",
        "8+3*16",
        "10+3*16",
        "14+3*16",
        "15+3*16",
        "18+3*16",
        "20+3*16",
        "22+3*16",
        "25+3*16",
        "28+3*16",
        "32+3*16"
      };
      string[] spacingChoices = new string[11]
      {
        "6+2*16",
        "8+3*16",
        "10+3*8",
        "14+3*8",
        "15+3*8",
        "18+3*8",
        "20+3*8",
        "22+3*8",
        "25+3*6",
        "28+3*6",
        "32+3*6"
      };
      // Indexes spacingChoices with the same index, so a shorter second array would throw
      // IndexOutOfRangeException.
      for (int index = 0; index < choices.Length; ++index)
      {
        // Each entry needs a '+' before a '*', or the splits below throw. For index 0, "6+2*16"
        // gives 2 and 16, and the second table also gives 16. Rows are new on each call, but 钢筋强度
        // is copied from the grade at call time.
        rows.Add(new Dictionary<string, string>()
        {
          {
            "@",
            "保护层参考值 HRB335+15"
          },
          {
            "钢筋强度",
            this.SelectedRebarGrade
          },
          {
            "选择",
            choices[index]
          },
          {
            "钢筋数量",
            choices[index].Split('+')[1].Split('*')[0]
          },
          {
            "钢筋方式",
            choices[index].Split('+')[1].Split('*')[1]
          },
          {
            "钢筋间距",
            spacingChoices[index].Split('+')[1].Split('*')[1]
          }
        });
      }
      return rows;
    }

    /// <summary>
    /// Builds a new list on every call, so the window may edit these rows without affecting later
    /// calls. Rows carry only "@" and 选择, running 4d to 8d and 34d to 38d; the window adds 钢筋强度
    /// when a grade is chosen.
    /// </summary>
    public override List<Dictionary<string, string>> OtherDataSources()
    {
      return new List<Dictionary<string, string>>()
      {
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "4d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "5d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "6d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "7d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "8d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "34d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "35d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "36d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "37d"
          }
        },
        new Dictionary<string, string>()
        {
          {
            "@",
            "工程常用纵筋"
          },
          {
            "选择",
            "38d"
          }
        }
      };
    }
  }
}

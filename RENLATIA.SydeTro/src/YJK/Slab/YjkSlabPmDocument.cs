/*
 * Reads a slab PM file as bytes, picks a version description by comparing the file's leading bytes
 * with known headers, and splits the bytes after a version-specific offset into typed records.
 * Every constructor except the parameterless one, and Load, call FindVersion; StartPos and Parse
 * both read its result, so it must be set first. Elements walks the records once: Parse offers
 * each position to factories built from the version's markers, the first hit adds itself through
 * AddElement, and the position moves by that record's Size until Parse returns null. The typed
 * lists filter Elements by runtime type once and cache the result.
 */
using System;
using System.Collections.Generic;
 
using System.IO;
 
using PvLogiciels.dotNetProtector;
 

namespace RENLATIA.YJK.Slab
{
    /// <summary>
    /// The FileDocument base supplies FilePath, CustomDocument and the Load that is extended below.
    /// </summary>
    class YjkSlabPmDocument:FileDocument
    {
        /// <summary>
        /// Created by the Elements getter and appended to by AddElement while Parse runs. It is
        /// never cleared, so a later Load does not refresh it.
        /// </summary>
        List<ElementWrapper> m_Elements;

        internal List<ElementWrapper> Elements
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.Elements");
                // Built on first access only; later calls return the same list, including one left
                // partly filled by an exception.
                if (m_Elements == null)
                {
                    // Data is read once here and the same array goes to every Parse call, so the
                    // file is not read again for each record.
                    try
                    {
                        // Reading starts at the version's start offset.
                        byte[] data = Data;
                        int nPos = StartPos;
                        // The list must exist before the first Parse call, because factories add
                        // records through AddElement into m_Elements.
                        m_Elements = new List<ElementWrapper>();
                        while (true)
                        {
                            // A null result from Parse ends the list. Reaching it is the only way
                            // out of the loop other than an exception. The factory that knows the
                            // record adds it through AddElement; the next record follows it.
                            ElementWrapper item = Parse(data, nPos);
                            if (item != null)
                            {
                                // A 1.8 file starts at 176; a first record of Size 20 makes the
                                // next read start at 196. A Size of zero would leave nPos
                                // unchanged and repeat the same Parse without end.
                                nPos += item.Size;
                            }
                            else
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is shown in a message box and not rethrown. After the list was
                        // created, the records read so far stay cached; before that, m_Elements
                        // stays null, this call returns null and the next access tries again.
                        System.Windows.Forms.MessageBox.Show(ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK);
                    }
                }
                DNA.Security.VMProtect.End();
                return m_Elements;
            }
        }

        /// <summary>
        /// Created by Parse on its first call and kept for the life of the document.
        /// </summary>
        List<CreateSlabPmElementFactory> m_Factories;

        /// <summary>
        /// Tries the record factories of the file's version at nPos in turn; the first whose
        /// marker matches builds the record and adds it to the document. Null when none matches
        /// or the data has ended.
        /// </summary>
        ElementWrapper Parse(byte[] data, int nPos)
        {
            // Reaching the array length is how the walk stops at the end of the data; a 1.8 file
            // exactly 176 bytes long yields no records. A null data array throws here, which the
            // Elements getter catches.
            if (nPos >= data.Length)
                return null;
            // The factories keep the array from this first call; later calls use their own data
            // argument only for the length check above, not for the factories.
            if (m_Factories == null)
                m_Factories = CreateFactories(data, m_YJKSlabPmVersion);
            // Order matters: the first factory that returns non-null wins, and the rest are not
            // asked about that position.
            foreach (CreateSlabPmElementFactory factory in m_Factories)
            {
                ElementWrapper ele = factory.CreateSlabPmElement(nPos, this, m_YJKSlabPmVersion);
                if (ele != null)
                    return ele;
            }
            // Null here also ends the walk in Elements, so bytes that no factory recognises stop
            // it and everything after them is left unread.
            return null;
        }

        /// <summary>
        /// One factory a record marker of the version; a version without a marker gets no factory
        /// for it. Where two markers begin alike, the one listed first wins.
        /// </summary>
        static List<CreateSlabPmElementFactory> CreateFactories(byte[] data, YJKSlabPmVersion v)
        {
            var res = new List<CreateSlabPmElementFactory>();
            // add skips a null marker, so a version that leaves a marker unset gets no factory for
            // it, and the unknown version, with every marker null, gets none.
            Action<byte[], Func<byte[], CreateSlabPmElementFactory>> add = (sign, create) =>
            {
                if (sign != null)
                    res.Add(create(sign));
            };
            // Each factory takes its marker, the data array and the version when it is created.
            add(v.SlabColumnSign, o => new SlabColumnFactory(o, data, v));
            add(v.SlabColumnDeleteSign, o => new SlabColumnDeleteFactory(o, data, v));
            add(v.SlabDrawingSign, o => new SlabDrawingFactory(o, data, v));
            add(v.SlabDrawingDeleteSign, o => new SlabDrawingDeleteFactory(o, data, v));
            add(v.SlabDrawing2Sign, o => new SlabDrawing2Factory(o, data, v));
            add(v.SlabDrawing2DeleteSign, o => new SlabDrawing2DeleteFactory(o, data, v));
            // SlabInfoDeleteSign and SlabLineDeleteSign both map to DeleteSlabPmElementFactory,
            // differing only in the marker given.
            add(v.SlabInfoDeleteSign, o => new DeleteSlabPmElementFactory(o, data, v));
            // For the 1.7 family Sign3 equals SlabLineDeleteSign, so swapping this line with the
            // line-delete one changes which factory is tried first at such a position.
            add(v.Sign3, o => new Sign3Factory(o, data, v));
            add(v.SlabLineDeleteSign, o => new DeleteSlabPmElementFactory(o, data, v));
            add(v.Sign1, o => new Sign1Factory(o, data, v));
            add(v.Sign2, o => new Sign2Factory(o, data, v));
            return res;
        }

        /// <summary>
        /// Takes a record that a factory has read.
        /// </summary>
        internal void AddElement(ElementWrapper ele)
        {
            // m_Elements must already exist, which only the Elements getter arranges before
            // calling Parse.
            m_Elements.Add(ele);
        }

        List<SlabLineWrapper> m_SlabLines;
        public List<SlabLineWrapper> SlabLines
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.SlabLines");
                // Filtered from Elements once by runtime type and cached; records added later
                // through AddElement do not appear. The as cast cannot give null, because the
                // filter has already checked the type.
                if (m_SlabLines == null)
                {
                    IEnumerable<ElementWrapper> res = null;
                    // If Elements returned null after a failed read, Enumerable.Where throws
                    // ArgumentNullException here.
                    res = System.Linq.Enumerable.Where<ElementWrapper>(Elements, delegate (ElementWrapper o)
                     {
                        return o is SlabLineWrapper;
                     });

                    m_SlabLines = new List<SlabLineWrapper>();
                    foreach (var item in res)
                    {
                        m_SlabLines.Add(item as SlabLineWrapper);
                    }

                }
                DNA.Security.VMProtect.End();
                return m_SlabLines;
            }
        }

        List<SlabULineWrapper> m_SlabULines;
        public List<SlabULineWrapper> SlabULines
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.SlabULines");
                // Same one-time filter and cache as SlabLines, for SlabULineWrapper records.
                if (m_SlabULines == null)
                {
                    IEnumerable<ElementWrapper> res = null;
                    res = System.Linq.Enumerable.Where<ElementWrapper>(Elements, delegate (ElementWrapper o)
                     {
                        return o is SlabULineWrapper;
                     });

                    m_SlabULines = new List<SlabULineWrapper>();
                    foreach (var item in res)
                    {
                        m_SlabULines.Add(item as SlabULineWrapper);
                    }

                }
                DNA.Security.VMProtect.End();
                return m_SlabULines;
            }
        }

        List<SlabColumnWrapper> m_SlabColumns;
        public List<SlabColumnWrapper> SlabColumns
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.SlabColumns");
                // Same one-time filter and cache as SlabLines, for SlabColumnWrapper records.
                if (m_SlabColumns == null)
                {
                    IEnumerable<ElementWrapper> res = null;
                    res = System.Linq.Enumerable.Where<ElementWrapper>(Elements, delegate (ElementWrapper o)
                     {
                        return o is SlabColumnWrapper;
                     });

                    m_SlabColumns = new List<SlabColumnWrapper>();
                    foreach (var item in res)
                    {
                        m_SlabColumns.Add(item as SlabColumnWrapper);
                    }

                }
                DNA.Security.VMProtect.End();
                return m_SlabColumns;
            }
        }

        List<SlabPm3Wrapper> m_SlabPm3s;
        public List<SlabPm3Wrapper> SlabPm3s
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.SlabPm3s");
                // Evaluating this also calls Elements, so a first access runs the record walk if
                // it has not run yet.
                if (m_SlabPm3s == null)
                {
                    IEnumerable<ElementWrapper> res = null;
                    res = System.Linq.Enumerable.Where<ElementWrapper>(Elements, delegate (ElementWrapper o)
                    {
                        return o is ElementWrapper;
                    });

                    m_SlabPm3s = new List<SlabPm3Wrapper>();

                }
                DNA.Security.VMProtect.End();
                return m_SlabPm3s;
            }
        }

        List<SlabDrawingWrapper> m_SlabDrawings;
        public List<SlabDrawingWrapper> SlabDrawings
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.SlabDrawings");
                // Same one-time filter and cache as SlabLines, for SlabDrawingWrapper records.
                if (m_SlabDrawings == null)
                {
                    IEnumerable<ElementWrapper> res = null;
                    res = System.Linq.Enumerable.Where<ElementWrapper>(Elements, delegate (ElementWrapper o)
                     {
                        return o is SlabDrawingWrapper;
                     });

                    m_SlabDrawings = new List<SlabDrawingWrapper>();
                    foreach (var item in res)
                    {
                        m_SlabDrawings.Add(item as SlabDrawingWrapper);
                    }

                }
                DNA.Security.VMProtect.End();
                return m_SlabDrawings;
            }
        }

        List<SlabDrawing2Wrapper> m_SlabDrawing2s;
        public List<SlabDrawing2Wrapper> SlabDrawing2s
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.SlabDrawing2s");
                // Same one-time filter and cache as SlabLines, for SlabDrawing2Wrapper records.
                if (m_SlabDrawing2s == null)
                {
                    IEnumerable<ElementWrapper> res = null;
                    res = System.Linq.Enumerable.Where<ElementWrapper>(Elements, delegate (ElementWrapper o)
                     {
                        return o is SlabDrawing2Wrapper;
                     });

                    m_SlabDrawing2s = new List<SlabDrawing2Wrapper>();
                    foreach (var item in res)
                    {
                        m_SlabDrawing2s.Add(item as SlabDrawing2Wrapper);
                    }

                }
                DNA.Security.VMProtect.End();
                return m_SlabDrawing2s;
            }
        }

        List<SlabInfoWrapper> m_SlabInfos;
        public List<SlabInfoWrapper> SlabInfos
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.SlabInfos");
                // Same one-time filter and cache as SlabLines, for SlabInfoWrapper records.
                if (m_SlabInfos == null)
                {
                    IEnumerable<ElementWrapper> res = null;
                    res = System.Linq.Enumerable.Where<ElementWrapper>(Elements, delegate (ElementWrapper o)
                     {
                        return o is SlabInfoWrapper;
                     });

                    m_SlabInfos = new List<SlabInfoWrapper>();
                    foreach (var item in res)
                    {
                        m_SlabInfos.Add(item as SlabInfoWrapper);
                    }

                }
                DNA.Security.VMProtect.End();
                return m_SlabInfos;
            }
        }

        /// <summary>
        /// Zero until StartPos first resolves a known version name.
        /// </summary>
        int _mStartPos;
        public int StartPos
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.StartPos.get");
                if (_mStartPos <= 0) //pos从0开始
                {
                    // Keyed on the exact name text. Any other name, the unknown version's
                    // included, leaves 0, so this switch runs again on each call and reading
                    // starts at the first byte. m_YJKSlabPmVersion must be set first or this
                    // throws NullReferenceException.
                    switch (m_YJKSlabPmVersion.SlabPmVersionName)
                    {
                        case "1.7":
                            {
                                _mStartPos = 140;
                            }
                            break;
                        case "1.7.1":
                            {
                                _mStartPos = 160;
                            }
                            break;
                        case "1.8":
                            {
                                _mStartPos = 176;
                            }
                            break;
                        default:
                            break;
                    }

                }
                DNA.Security.VMProtect.End();
                return _mStartPos;
            }
        }

        public byte[] Data
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.Data");
                // Each access reads the file again when FilePath exists, so FindVersion and
                // Elements do separate reads. The file takes priority, and CustomDocument's Data
                // is used only when the file is missing. Null when neither is available.
                string filename = FilePath;
                if(File.Exists(filename))
                {
                    var res = File.ReadAllBytes(filename);
                    DNA.Security.VMProtect.End();
                    return res;
                }
                else if(CustomDocument!=null)
                {
                    var res = CustomDocument.Data;
                    DNA.Security.VMProtect.End();
                    return res;
                }
                else
                {
                    DNA.Security.VMProtect.End();
                    return null;
                }
            }
        }

        YJKSlabPmVersion m_YJKSlabPmVersion;//文件版本
        /// <summary>
        /// Null after the parameterless constructor until Load runs; otherwise the version
        /// FindVersion chose.
        /// </summary>
        public YJKSlabPmVersion Version
        {
            [DNA.Security.VMProtect.NoInlining]
            get
            {
                DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.Version");
                var res = m_YJKSlabPmVersion;
                DNA.Security.VMProtect.End();
                return res;
            }
        }

        /// <summary>
        /// Pm文件（3DS.PM,SLAB.PM)
        /// </summary>
        [DNA.Security.VMProtect.NoInlining]
        public YjkSlabPmDocument()
        {
            // Leaves the version unset, so Load must run before StartPos or Elements, which both
            // read m_YJKSlabPmVersion.
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument..ctor");
            DNA.Security.VMProtect.End();
        }

        [DNA.Security.VMProtect.NoInlining]
        public override void Load()
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.Load");
            // FindVersion runs after base.Load, so the version is chosen from what the base has
            // loaded. A repeated Load detects the version again but leaves the cached start
            // offset, factories, elements and typed lists as they were.
            base.Load();
            m_YJKSlabPmVersion = FindVersion();
            DNA.Security.VMProtect.End();
        }

        /// <summary>
        /// Pm文件（3DS.PM,SLAB.PM)
        /// </summary>
        /// <param name="strFile"></param>
        [DNA.Security.VMProtect.NoInlining]
        public YjkSlabPmDocument(string strFile) : base(strFile)
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument..ctor");
            // The version is detected during construction, after the base constructor has taken
            // the file path.
            m_YJKSlabPmVersion = FindVersion();
            DNA.Security.VMProtect.End();
        }

        /// <summary>
        /// Pm文件（3DS.PM,SLAB.PM)
        /// </summary>
        /// <param name="data"></param>
        [DNA.Security.VMProtect.NoInlining]
        public YjkSlabPmDocument(byte[] data) : base(data)
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument..ctor");
            // The version is detected during construction, after the base constructor has received
            // the bytes.
            m_YJKSlabPmVersion = FindVersion();
            DNA.Security.VMProtect.End();
        }

        [DNA.Security.VMProtect.NoInlining]
        YJKSlabPmVersion FindVersion()
        {
            DNA.Security.VMProtect.BeginMutation("ZaltaVo.ZaltaVo.RENLATIA_YJK_Slab_YjkSlabPmDocument.FindVersion");
            // Builds fresh version objects on each call and tests them in a fixed order: 1.7, then
            // 1.7.1, then 1.8. The first whose whole header equals the file's leading bytes of the
            // same length is returned.
            var YjkPmVersion1_7 = new YJKSlabPmVersion1_7();
            var YjkPmVersion1_7_1 = new YJKSlabPmVersion1_7_1();
            var YjkPmVersion1_8 = new YJKSlabPmVersion1_8();

            // Data is read again for each comparison; SequenceEqual requires the same length and
            // the same bytes in order.
            if (System.Linq.Enumerable.SequenceEqual(this.Data.Slice(0, YjkPmVersion1_7.SlabPmVersion.Length), YjkPmVersion1_7.SlabPmVersion) == true)
            {
                DNA.Security.VMProtect.End();
                return YjkPmVersion1_7;
            }

            if (System.Linq.Enumerable.SequenceEqual(this.Data.Slice(0, YjkPmVersion1_7_1.SlabPmVersion.Length), YjkPmVersion1_7_1.SlabPmVersion) == true)
            {
                DNA.Security.VMProtect.End();
                return YjkPmVersion1_7_1;
            }

            if (System.Linq.Enumerable.SequenceEqual(this.Data.Slice(0, YjkPmVersion1_8.SlabPmVersion.Length), YjkPmVersion1_8.SlabPmVersion) == true)
            {
                DNA.Security.VMProtect.End();
                return YjkPmVersion1_8;
            }
            // No header matched. The unknown version keeps the first 16 bytes, exactly what its
            // inherited ToString reads up to index 15.
            var res = new YJKSlabPmUnkowVersion(this.Data.Slice(0, 16));
            DNA.Security.VMProtect.End();
            return res;
        }
    }

    
}

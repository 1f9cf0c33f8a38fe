using System;
using CADImport.Export.MetaExport;
using System.Drawing;

namespace MetafileParsing
{
	/// <summary>
	/// Класс инструмента для экспортирования векторной графики
	/// </summary>
	class GdiObject
	{
		long id = 0;

		/// <summary>
		/// Уникальный идентификатор
		/// </summary>
		public long Id
		{
			// Id is 0 unless a reader sets it; the EMF readers store the record's object Id here.
			get { return id; }
			set { id = value; }
		}

		/// <summary>
		/// Тип инструмент
		/// </summary>
		public virtual GDITypeObject Type
		{
			get { return GDITypeObject.Object; }
		}
	}

	/// <summary>
	/// Класс содержащий информацию о структуре шрифта
	/// </summary>
	class FontObject : GdiObject
    {
		/// <summary>
		/// Наименование шрифта
		/// </summary>
		public string fontName;
		/// <summary>
		/// Размер текста
		/// </summary>
		public float text_size;
		/// <summary>
		/// Стиль текста
		/// </summary>
		public int text_style;
		/// <summary>
		/// Транспониция
		/// </summary>
		public int m_escapement = 0;
		/// <summary>
		/// Наклон текста
		/// </summary>
		public bool m_bItalic = false;
		/// <summary>
		/// Подчеркнутый текст
		/// </summary>
		public bool m_bUnderlined = false;
		public bool m_bStrikeout = false;
		public int m_weight;
		/// <summary>
		/// Конструктор с названием шрифта
		/// </summary>
		/// <param name="name">Название шрифта</param>
		/// <param name="size">Размер</param>
		/// <param name="style">Стиль шрифта</param>
		public FontObject(string name, float size, int style)
			: base()
		{
			fontName = name;
			text_size = size;
			text_style = style;
		}

		/// <summary>
		/// Weight 400 and the font name "Txt.shx" are the defaults kept when a record gives no
		/// name.
		/// </summary>
		public FontObject()
			: base()
		{
			m_weight = 400;
			fontName = "Txt.shx";
		}
		/// <summary>
		/// Тип созданного инструмента
		/// </summary>
		public override GDITypeObject Type
		{
			get
			{
				return GDITypeObject.Font;
			}
		}
	}

	/// <summary>
	/// Класс кисти
	/// </summary>
	class BrushObject : GdiObject
    {
		/// <summary>
		/// Стиль
		/// </summary>
		internal int brushStyle = 0;
		/// <summary>
		/// Штриховка
		/// </summary>
		internal int hatchStyle = 0;
		/// <summary>
		/// Цвет кисти
		/// </summary>
		internal int brushColor = 0;

		/// <summary>
		/// Определитель типа кисти
		/// </summary>
		public override GDITypeObject Type
		{
			get
			{
				return GDITypeObject.Brush;
			}
		}
	}

	/// <summary>
	/// Класс пера
	/// </summary>
	class PenObject : GdiObject
    {
		/// <summary>
		/// Стиль
		/// </summary>
		internal int penStyle = 0;
		/// <summary>
		/// Width defaults to 1, so a pen that is never read still draws.
		/// </summary>
		internal float penWidth = 1.0f;
		internal int penColor = 0;
		public override GDITypeObject Type
		{
			get
			{
				return GDITypeObject.Pen;
			}
		}
	}
	/// <summary>
	/// Класс регионов
	/// </summary>
	class RegionObject : GdiObject
    {
		public override GDITypeObject Type
		{
			get
			{
				return GDITypeObject.Region;
			}
		}
	}
}

/*
 * Carries a record count and bounds, with resolution defaulting to 96 DPI per axis.
 */
namespace MetafileParsing
{
	class MetafileHeader
	{
		public int m_numRecords = 0; // Количество записей 
		public System.Drawing.Rectangle m_bounds = new System.Drawing.Rectangle();
		public int m_dpiX = 96;
		public int m_dpiY = 96;
	}
}

namespace MetafileParsing
{
	/// <summary>
	/// Матрица преобразования
	/// </summary>
	class TransformData
    {
		public int transformMode = 0;
		/// <summary>
		/// The identity matrix, so a default transform leaves points unchanged.
		/// </summary>
		public float[] xform = new float[] { 1.0f, 0, 0, 1.0f, 0, 0 };
	}
}

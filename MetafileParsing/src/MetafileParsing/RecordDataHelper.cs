/*
 * Reads primitive values from record byte arrays and works out layout facts for EMF+ object data:
 * a shifted type field, a brush colour and the offset past optional pen fields chosen by flag
 * bits.
 */
using System;
using CADImport.Export.MetaExport;

namespace MetafileParsing
{
	/// <summary>
	/// Завися парсеров инструментов
	/// </summary>
	abstract class RecordDataHelper
    {
		/// <summary>
		/// Получения значения с плавающей точкой из массива байт
		/// </summary>
		/// <param name="arr">Массив</param>
		/// <param name="beginIndex">Индекс</param>
		/// <returns>Значение</returns>
		public static float GetSingleValue(byte[] arr, int beginIndex)
        {
			// Copies four bytes and converts them with BitConverter, so byte order follows the
			// machine; beginIndex + 3 must lie inside arr.
			byte[] bt = new byte[sizeof(float)];
			bt[0] = arr[beginIndex];
			bt[1] = arr[beginIndex + 1];
			bt[2] = arr[beginIndex + 2];
			bt[3] = arr[beginIndex + 3];
			return BitConverter.ToSingle(bt, 0);
		}

		/// <summary>
		/// Получение целого числа из массива
		/// </summary>
		/// <param name="arr">Массив</param>
		/// <returns>Целое число</returns>
		public static int GetInt32Value(byte[] arr, int beginIndex)
        {
			byte[] bt = new byte[sizeof(int)];
			bt[0] = arr[beginIndex];
			bt[1] = arr[beginIndex + 1];
			bt[2] = arr[beginIndex + 2];
			bt[3] = arr[beginIndex + 3];
			return BitConverter.ToInt32(bt, 0);
		}

		/// <summary>
		/// Получение целого числа
		/// </summary>
		/// <param name="arr">Массив</param>
		/// <returns>Целое</returns>
		public static int GetInt16Value(byte[] arr, int beginIndex)
        {
			byte[] bt = new byte[2];
			bt[0] = arr[beginIndex];
			bt[1] = arr[beginIndex + 1];
			// The 16-bit value is sign-extended, so bytes FF FF give -1.
			return BitConverter.ToInt16(bt, 0);
		}

		/// <summary>
		/// Получение тип объекта
		/// </summary>
		/// <param name="flag">Флаги</param>
		/// <param name="cn">Сдвиг</param>
		/// <returns>Тип объекта</returns>
		public static TypeObject GetTypeObject(int flag, byte cn)
        {
			int val = flag;
			val >>= cn;
			// Higher bits are not masked: flag 0x0300 with cn 8 gives 3, returned as TypeObject
			// value 2.
			return (TypeObject)(val - 1);
		}

		public static int GetTypeObjectInt(int flag, byte cn)
        {
			int val = flag;
			val >>= cn;
			return val;
		}

		public static int SplitBrushData(byte[] arr, int cn)
        {
			// The colour is read eight bytes past cn.
			return ColorReader.ReadColor(arr, EmfTypeRecords.EmfPlus, cn + 8);
		}

		public static int SplitPenData(byte[] arr, int val)
        {
			int flags0To3 = val & 15;
			int flags4To7 = GetTypeObjectInt(val & 240, 4);
			int flags8To11 = GetTypeObjectInt(val & 3840, 8);
			int flagsFrom12 = GetTypeObjectInt(val, 12);

			// Optional fields start at offset 20, and each set flag adds its field's size. For
			// example, 0x0103 with a count of 2 stored at offset 48 gives 20 + 24 + 4 = 48, then
			// 48 + 4 + 2·4 = 60.
			int repOffset = 20;
			if ((flags0To3 & 0x01) != 0)
				repOffset += 24;

			if ((flags0To3 & 0x02) != 0)
				repOffset += 4;

			if ((flags0To3 & 0x04) != 0)
				repOffset += 4;

			if ((flags0To3 & 0x08) != 0)
				repOffset += 4;

			if ((flags4To7 & 0x01) != 0)
				repOffset += 4;

			if ((flags4To7 & 0x02) != 0)
				repOffset += 4;

			if ((flags4To7 & 0x04) != 0)
				repOffset += 4;

			if ((flags4To7 & 0x08) != 0)
				repOffset += 4;

			if ((flags8To11 & 0x01) != 0)
			{
				int count = 0;
				// If fewer than four bytes remain, the count is taken as zero, but its four bytes
				// are still skipped.
				if (arr.Length >= repOffset + 4)
					count = GetInt32Value(arr, repOffset);

				repOffset += 4;
				repOffset += count * 4;
			}

			if ((flags8To11 & 0x02) != 0)
				repOffset += 4;

			if ((flags8To11 & 0x04) != 0)
			{
				int count2 = 0;
				if (arr.Length >= repOffset + 4)
					count2 = GetInt32Value(arr, repOffset);

				repOffset += 4;
				repOffset += count2 * 4;
			}

			if ((flags8To11 & 0x08) != 0)
			{
				int count3 = 0;
				if (arr.Length >= repOffset + 4)
					count3 = GetInt32Value(arr, repOffset);

				repOffset += 4;
				// This count and the one below are added as byte lengths, not multiplied by four
				// like the two earlier arrays.
				repOffset += count3;
			}


			// flagsFrom12 is val shifted right by 12 with no mask, so only a value of exactly 1
			// adds a count-prefixed byte block.
			switch (flagsFrom12)
			{
				case 0x01:
					int count = 0;
					if (arr.Length >= repOffset + 4)
						count = GetInt32Value(arr, repOffset);

					repOffset += 4;
					repOffset += count;
					break;

				default: break;
			}

			return repOffset;
		}
	}
}

/*
 * Records in StartTime when work begins; EndControl always returns Succeeded and reads neither
 * that time nor any other state.
 */
using System;
using Autodesk.Revit.UI;

namespace devWork
{
	/// <summary>
	/// 授权通过后命令的工作控制：开始时记下时间，结束时交回命令结果
	/// </summary>
	public static class Controller
	{
		public static DateTime StartTime { get; private set; }

		public static void StartControl()
		{
			Controller.StartTime = DateTime.Now;
		}

		public static Result EndControl()
		{
			return Result.Succeeded;
		}
	}
}

using System;
using System.ComponentModel;

namespace CalveTia.Inf.Model
{
    /// <summary>
    /// Values start at 1, so an unset AdminType int of 0 matches neither kind.
    /// </summary>
    public enum AdminType
    {
        [Description("超级管理员")]
        Administrator=1,
        [Description("管理员")]
        NormalAdmin=2
    }
    /// <summary>
    /// 管理员信息
    /// </summary>
    [Serializable]
    public class AdminInfo
    {
        /// <summary>
        /// 管理员Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 管理员名称
        /// </summary>
        public string AdminName { get; set; }
        /// <summary>
        /// 管理员密码
        /// </summary>
        public string AdminPassword { get; set; }
        /// <summary>
        /// 管理员状态
        /// </summary>
        public bool IsValid { get; set; }
        /// <summary>
        /// 管理员类型
        /// </summary>
        public int AdminType { get; set; }
    }
    /// <summary>
    /// 管理员操作记录
    /// </summary>
    public class AdminOperation
    {

        /// <summary>
        /// Id of the record itself; AdminId links it to the admin who acted.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 管理员Id
        /// </summary>
        public int AdminId { get; set; }
        /// <summary>
        /// 操作记录
        /// </summary>
        public string OperationRecord { get; set; }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperationTime { get; set; }
    }
}

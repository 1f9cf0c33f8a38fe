/*
 * Progress reporting: Start with a title, Update with a percent and task, Close, and a visibility
 * query.
 */
using System;

namespace RENLATIA.XcFramework.Progress
{
    public interface IProgresser
    {
        void Start(string title);
        void Update(int persent, string task);
        void Close();
        bool IsVisibly();
    }
}

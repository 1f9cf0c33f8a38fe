// Stand-in of the Revit API type of the same name (the host cannot run here): only what the project calls.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>Records how to undo each change made while it is open; RollBack, or disposing it
    /// unfinished, undoes them in reverse order.</summary>
    public class Transaction : IDisposable
    {
        private readonly Document document;
        private readonly Stack<Action> undo = new Stack<Action>();

        public Transaction(Document document, string name)
        {
            this.document = document;
            Name = name;
        }

        public string Name { get; }
        private TransactionStatus status = TransactionStatus.Uninitialized;

        public bool HasStarted() => status == TransactionStatus.Started;

        public TransactionStatus Start()
        {
            if (document.OpenTransaction != null)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction is already open in this document.");
            document.OpenTransaction = this;
            return status = TransactionStatus.Started;
        }

        /// <summary>
        /// Commit here always returns Committed and never reads the failure handling options. In
        /// Revit, Commit runs failure processing, which can end the transaction as RolledBack.
        /// </summary>
        public TransactionStatus Commit()
        {
            EnsureStarted();
            undo.Clear();
            document.OpenTransaction = null;
            return status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            EnsureStarted();
            while (undo.Count > 0) undo.Pop()();
            document.OpenTransaction = null;
            return status = TransactionStatus.RolledBack;
        }

        private FailureHandlingOptions failureHandlingOptions = new FailureHandlingOptions();

        public FailureHandlingOptions GetFailureHandlingOptions() => failureHandlingOptions;

        public void SetFailureHandlingOptions(FailureHandlingOptions options) => failureHandlingOptions = options;

        internal void Record(Action undoAction) => undo.Push(undoAction);

        private void EnsureStarted()
        {
            if (status != TransactionStatus.Started)
                throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
        }

        public void Dispose()
        {
            if (status == TransactionStatus.Started) RollBack();
        }
    }
}

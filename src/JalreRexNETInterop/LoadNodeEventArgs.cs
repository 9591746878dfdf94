/*
 * Reports two counts after a load, exposed as LoadNode and Error; the constructor stores them
 * without any checks.
 */
using System;

namespace JalreRexNETInterop
{
    public class LoadNodeEventArgs : EventArgs
    {
        private int _LoadNode;
        private int _Error;

        public LoadNodeEventArgs(int loadNodeCount, int errorCount)
        {
            _LoadNode = loadNodeCount;
            _Error = errorCount;
        }

        public int LoadNode => _LoadNode;

        public int Error => _Error;
    }
}

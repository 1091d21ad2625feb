/*
 * Holds one run's numbers as plain mutable properties: an index with previous and next indexes,
 * logical and plain offsets and lengths, a child list of the same type, and an Operation value
 * that picks one of two members. Each new instance takes its Index from one static counter shared
 * by all instances, so indexes follow construction order. Nothing here ties the previous and next
 * values to real instances, so callers must set them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;

namespace TORTEZA.FileSystemItems
{
    public class DataRunAttribute
    {
        /// <summary>
        /// Next value the constructor hands out; it is shared by every instance and only this class
        /// changes it, once per construction.
        /// </summary>
        static long Iterator;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long index;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long previousIndex;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long nextIndex;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long logicalVcnOffsetInCluster;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long vcnOffset;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long logicalClusterLength;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long clusterLength;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private List<DataRunAttribute> dataRuns;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Operation offsetRelativeToPreviousOperation;

        public long Index
        {
            get
            {
                return this.index;
            }

            // Overwriting Index leaves the counter untouched, so later instances keep numbering
            // from where construction left off, and duplicates can appear.
            set
            {
                this.index = value;
            }
        }

        public long PreviousIndex
        {
            get
            {
                return this.previousIndex;
            }

            set
            {
                this.previousIndex = value;
            }
        }

        public long NextIndex
        {
            get
            {
                return this.nextIndex;
            }

            set
            {
                this.nextIndex = value;
            }
        }

        public long LogicalVCNOffsetInCluster
        {
            get
            {
                return this.logicalVcnOffsetInCluster;
            }

            set
            {
                this.logicalVcnOffsetInCluster = value;
            }
        }

        public long VCNOffset
        {
            get
            {
                return this.vcnOffset;
            }

            set
            {
                this.vcnOffset = value;
            }
        }

        public long LogicalClusterLength
        {
            get
            {
                return this.logicalClusterLength;
            }

            set
            {
                this.logicalClusterLength = value;
            }
        }

        public long ClusterLength
        {
            get
            {
                return this.clusterLength;
            }

            set
            {
                this.clusterLength = value;
            }
        }

        /// <summary>
        /// Null until a caller assigns a list; the setter keeps the given list itself, so later
        /// changes to that list are seen through this property.
        /// </summary>
        public List<DataRunAttribute> DataRuns
        {
            get
            {
                return this.dataRuns;
            }

            set
            {
                this.dataRuns = value;
            }
        }

        public Operation OffsetRealtiveToPreviousOperation
        {
            get
            {
                return this.offsetRelativeToPreviousOperation;
            }

            set
            {
                this.offsetRelativeToPreviousOperation = value;
            }
        }

        public enum Operation
        {
            realtiveAdd,
            relativeMinus
        }

        public DataRunAttribute()
        {
            // Reads the counter before incrementing it: the first instance gets Index 1, the
            // second gets 2, and so on.
            long current = Iterator;
            Iterator = current + 1;
            this.Index = current;
        }

        /// <summary>
        /// Runs once before the first instance is built, so numbering starts at 1 instead of the
        /// default 0.
        /// </summary>
        static DataRunAttribute()
        {
            Iterator = 1L;
        }
    }
}

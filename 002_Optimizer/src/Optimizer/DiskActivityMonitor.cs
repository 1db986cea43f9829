/*
 * Records file system activity under a directory tree and folds it into one ActivityEntry per
 * change kind and path. FileSystemWatcher callbacks run off the UI thread and only push RawEvent
 * values onto a thread-safe queue, bounded by an atomic pending counter. A 250 ms Windows Forms
 * timer calls Drain on the message-loop thread, which merges queued events into the entry list and
 * raises Updated, Overflowed or Faulted. Nothing is captured until Start; Stop and Clear both
 * leave the queue empty. Capture toggles and exclusions are read by watcher threads, hence the
 * volatile fields.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Optimizer
{
    internal sealed class DiskActivityMonitor : IDisposable
    {
        /// <summary>
        /// Caps distinct kind-and-path entries. Events for new keys beyond it are counted in
        /// Dropped, while existing entries keep updating.
        /// </summary>
        internal const int MaxEntries = 50000;
        /// <summary>
        /// Caps raw events waiting in the queue. Past it, watcher callbacks discard events and
        /// Drain reports an overflow. It also bounds how many events one Drain handles.
        /// </summary>
        internal const int MaxPendingEvents = 20000;

        /// <summary>
        /// One watcher notification as captured on the watcher thread. An instance with Error set
        /// carries only the error and never becomes an entry.
        /// </summary>
        private struct RawEvent
        {
            internal ActivityKind Kind;
            internal string Path;
            internal string OldPath;
            internal DateTime Time;
            internal Exception Error;
        }

        internal event EventHandler Updated;
        internal event EventHandler Overflowed;
        internal event EventHandler Faulted;

        private readonly ConcurrentQueue<RawEvent> _queue = new ConcurrentQueue<RawEvent>();
        /// <summary>
        /// Keys are the kind number plus the path, compared ignoring case. So 'C:\A.txt' and
        /// 'c:\a.TXT' under the same kind merge into one entry.
        /// </summary>
        private readonly Dictionary<string, ActivityEntry> _map = new Dictionary<string, ActivityEntry>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Entries in first-seen order. Entries hands out this live list, which Drain and Clear
        /// mutate in place.
        /// </summary>
        private readonly List<ActivityEntry> _entries = new List<ActivityEntry>();
        private readonly System.Windows.Forms.Timer _pump = new System.Windows.Forms.Timer { Interval = 250 };
        /// <summary>
        /// Mirrors the queue length so Enqueue can enforce MaxPendingEvents without counting the
        /// queue; every dequeue must decrement it.
        /// </summary>
        private int _pendingCount;
        /// <summary>
        /// Events refused by the pending cap since the last Drain; a nonzero value makes Drain
        /// raise Overflowed.
        /// </summary>
        private long _pendingDropped;
        private FileSystemWatcher _watcher;
        /// <summary>
        /// SetExclusions replaces the whole array, so a watcher thread sees either the old set or
        /// the new one, never a partly built one.
        /// </summary>
        private volatile string[] _exclusions = new string[0];
        /// <summary>
        /// Read by watcher callbacks at event time, so toggling a Capture property takes effect
        /// without restarting.
        /// </summary>
        private volatile bool _created = true;
        private volatile bool _modified = true;
        private volatile bool _deleted = true;
        private volatile bool _renamed = true;

        internal DiskActivityMonitor()
        {
            _pump.Tick += delegate { Drain(); };
        }

        internal IList<ActivityEntry> Entries
        {
            get { return _entries; }
        }

        internal bool Running
        {
            get { return _watcher != null; }
        }

        internal string WatchedPath { get; private set; }
        internal DateTime StartedAt { get; private set; }
        /// <summary>
        /// Counts every non-error event Drain processes, including ones refused because of the
        /// MaxEntries cap.
        /// </summary>
        internal long TotalEvents { get; private set; }
        /// <summary>
        /// Only events refused at MaxEntries; losses from the pending cap are not counted here.
        /// </summary>
        internal long Dropped { get; private set; }

        internal bool CaptureCreated
        {
            get { return _created; }
            set { _created = value; }
        }

        internal bool CaptureModified
        {
            get { return _modified; }
            set { _modified = value; }
        }

        internal bool CaptureDeleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        internal bool CaptureRenamed
        {
            get { return _renamed; }
            set { _renamed = value; }
        }

        /// <summary>
        /// Blank filters are skipped and the rest trimmed; null clears all exclusions. Filters are
        /// plain substrings, not wildcards.
        /// </summary>
        internal void SetExclusions(IEnumerable<string> filters)
        {
            List<string> list = new List<string>();
            if (filters != null)
            {
                foreach (string filter in filters)
                {
                    if (!String.IsNullOrWhiteSpace(filter))
                    {
                        list.Add(filter.Trim());
                    }
                }
            }
            _exclusions = list.ToArray();
        }

        internal void Start(string path)
        {
            // Stopping first disposes any previous watcher and drains its queued events into the
            // existing entries, which are kept. Clear empties them.
            Stop();
            if (String.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                throw new DirectoryNotFoundException(path);
            }
            // Watches the whole subtree. The 64 KB internal buffer limits how many notifications
            // can pile up before the watcher reports an InternalBufferOverflowException.
            FileSystemWatcher watcher = new FileSystemWatcher(path)
            {
                IncludeSubdirectories = true,
                InternalBufferSize = 64 * 1024,
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite
            };
            watcher.Created += delegate (object sender, FileSystemEventArgs e)
            {
                if (_created) Enqueue(ActivityKind.Created, e.FullPath, null);
            };
            watcher.Changed += delegate (object sender, FileSystemEventArgs e)
            {
                if (_modified) Enqueue(ActivityKind.Modified, e.FullPath, null);
            };
            watcher.Deleted += delegate (object sender, FileSystemEventArgs e)
            {
                if (_deleted) Enqueue(ActivityKind.Deleted, e.FullPath, null);
            };
            watcher.Renamed += delegate (object sender, RenamedEventArgs e)
            {
                if (_renamed) Enqueue(ActivityKind.Renamed, e.FullPath, e.OldFullPath);
            };
            // Errors go through the same capped queue. A null exception is replaced so Drain still
            // sees a non-null Error.
            watcher.Error += delegate (object sender, ErrorEventArgs e)
            {
                RawEvent rawEvent = new RawEvent();
                rawEvent.Error = e.GetException() ?? new IOException();
                Enqueue(rawEvent);
            };
            WatchedPath = path;
            StartedAt = DateTime.Now;
            // The field is set before events are enabled, so Running is already true when the
            // first callback arrives.
            _watcher = watcher;
            watcher.EnableRaisingEvents = true;
            _pump.Start();
        }

        internal void Stop()
        {
            FileSystemWatcher watcher = _watcher;
            // Clearing the field first makes Running report false before disposal. The final Drain
            // folds in any events still queued.
            _watcher = null;
            if (watcher != null)
            {
                watcher.EnableRaisingEvents = false;
                watcher.Dispose();
            }
            _pump.Stop();
            Drain();
        }

        internal void Clear()
        {
            RawEvent discarded;
            // Each discarded item decrements the counter so it stays equal to the queue length.
            while (_queue.TryDequeue(out discarded))
            {
                Interlocked.Decrement(ref _pendingCount);
            }
            Interlocked.Exchange(ref _pendingDropped, 0L);
            _map.Clear();
            _entries.Clear();
            TotalEvents = 0;
            Dropped = 0;
            // StartedAt restarts only while watching, so the elapsed span matches the reset
            // counters. Updated is raised unconditionally so listeners see the emptied list.
            if (Running) StartedAt = DateTime.Now;
            EventHandler clearedHandler = Updated;
            if (clearedHandler != null) clearedHandler(this, EventArgs.Empty);
        }

        private void Enqueue(ActivityKind kind, string path, string oldPath)
        {
            // Only the new path is tested, so a rename out of an excluded directory is still
            // recorded.
            if (IsExcluded(path)) return;
            RawEvent rawEvent = new RawEvent();
            rawEvent.Kind = kind;
            rawEvent.Path = path;
            rawEvent.OldPath = oldPath;
            rawEvent.Time = DateTime.Now;
            Enqueue(rawEvent);
        }

        private void Enqueue(RawEvent rawEvent)
        {
            int observed;
            // Reserves a queue slot with compare-and-swap: read the count, give up at the cap,
            // retry if another thread changed it meanwhile. With the count at 19,999, two racing
            // threads both read it; one moves it to 20,000, and the other rereads and drops its
            // event.
            do
            {
                observed = Volatile.Read(ref _pendingCount);
                if (observed >= MaxPendingEvents)
                {
                    Interlocked.Increment(ref _pendingDropped);
                    return;
                }
            } while (Interlocked.CompareExchange(ref _pendingCount, observed + 1, observed) != observed);
            _queue.Enqueue(rawEvent);
        }

        private bool IsExcluded(string path)
        {
            string[] filters = _exclusions;
            if (filters.Length == 0 || String.IsNullOrEmpty(path)) return false;
            string directory;
            try
            {
                // Only the directory part is tested. Filter 'temp' excludes 'C:\Build\Temp\a.log'
                // but not 'C:\Build\temp.log', whose directory is 'C:\Build'. A root path, or one
                // the call rejects, is tested whole.
                directory = Path.GetDirectoryName(path) ?? path;
            }
            catch (ArgumentException)
            {
                directory = path;
            }
            catch (PathTooLongException)
            {
                directory = path;
            }
            foreach (string filter in filters)
            {
                if (directory.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0) return true;
            }
            return false;
        }

        private void Drain()
        {
            bool dirty = false;
            // Events lost to the pending cap since the last tick count as an overflow.
            bool overflow = Interlocked.Exchange(ref _pendingDropped, 0L) > 0;
            bool faulted = false;
            RawEvent current;
            // At most MaxPendingEvents per call, so the loop ends even while watchers keep adding
            // events.
            for (int i = 0; i < MaxPendingEvents; i++)
            {
                if (!_queue.TryDequeue(out current)) break;
                Interlocked.Decrement(ref _pendingCount);
                if (current.Error != null)
                {
                    // A buffer overflow means notifications were lost; any other error counts as a
                    // fault.
                    if (current.Error is InternalBufferOverflowException)
                    {
                        overflow = true;
                    }
                    else
                    {
                        faulted = true;
                    }
                    continue;
                }
                TotalEvents++;
                dirty = true;
                // Different kinds on one path stay separate: a create and then a modify of the
                // same file yield two entries, each with Count 1.
                string key = (int)current.Kind + "|" + current.Path;
                ActivityEntry entry;
                if (!_map.TryGetValue(key, out entry))
                {
                    // At the cap, existing keys still update; only new keys are refused.
                    if (_entries.Count >= MaxEntries)
                    {
                        Dropped++;
                        continue;
                    }
                    entry = new ActivityEntry();
                    entry.Path = current.Path;
                    entry.Kind = current.Kind;
                    _map.Add(key, entry);
                    _entries.Add(entry);
                }
                entry.Count++;
                entry.LastSeen = current.Time;
                // For renames, the entry is keyed by the new path and keeps the most recent old
                // path.
                if (current.OldPath != null) entry.OldPath = current.OldPath;
            }
            // A fault while the watched directory no longer exists stops monitoring and raises
            // Faulted. Stop drains again, so the remaining queued events are merged first. A fault
            // with the directory still present is reported like an overflow, and watching
            // continues.
            if (faulted && Running && !Directory.Exists(WatchedPath))
            {
                Stop();
                EventHandler faultedHandler = Faulted;
                if (faultedHandler != null) faultedHandler(this, EventArgs.Empty);
            }
            else if (faulted || overflow)
            {
                EventHandler overflowedHandler = Overflowed;
                if (overflowedHandler != null) overflowedHandler(this, EventArgs.Empty);
            }
            // Updated fires only when at least one non-error event was processed.
            if (dirty)
            {
                EventHandler updatedHandler = Updated;
                if (updatedHandler != null) updatedHandler(this, EventArgs.Empty);
            }
        }

        public void Dispose()
        {
            // Stop runs first, so queued events are merged and the timer halted before the timer
            // is disposed.
            Stop();
            _pump.Dispose();
        }
    }
}

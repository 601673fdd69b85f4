/*
 * Queues commands for a unit under a lock and runs them in batches. When ExcuteCommand returns
 * true for a command, DoingCommand puts it back in the queue until its Retry count reaches
 * CommandRetryCount, and then logs that retries are over. Callers on any thread add commands
 * through AddCommand or the Reserve methods, and the Reserve methods queue something only in
 * simulation mode. DoingCommand copies and clears the queue before it runs anything, so commands
 * execute outside the lock. The log helpers tag every entry with UnitId.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CIM
{
    public class Unit
    {
        /// <summary>
        /// Guards _commands; AddCommand and the copy step in DoingCommand both take this lock.
        /// </summary>
        object _syncCommand = new object();

        List<Command> _commands = new List<Command>();

        protected Unit()
        {
        }

        public int CommandRetryCount { get; protected set; }

        public string UnitId { get; protected set; }

        public virtual void AddCommand(Command command)
        {
            lock (_syncCommand)
                _commands.Add(command);
        }

        public void DoingCommand()
        {
            List<Command> deque = new List<Command>();

            // Copying and clearing under the lock lets other threads keep adding commands while
            // this batch runs; anything added meanwhile waits for the next call.
            lock (_syncCommand)
            {
                deque.AddRange(_commands);
                _commands.Clear();
            }

            foreach (Command cmd in deque)
            {
                if (this.ExcuteCommand(cmd))
                {
                    // Example: with CommandRetryCount 3, a command starting at Retry 0 is
                    // re-queued with Retry 1, 2 and 3 on three later calls, and the fourth true
                    // result logs retry over. Re-queued commands run on the next DoingCommand
                    // call, because this loop walks the copy.
                    if (CommandRetryCount > cmd.Retry)
                    {
                        LogError("", string.Format("Command[{0}] Retry Count[{1}]", cmd.Cmd, cmd.Retry));
                        cmd.Retry++;
                        AddCommand(cmd);
                    }
                    else
                    {
                        LogError("", string.Format("Command[{0}] Retry over", cmd.Cmd));
                    }
                }
            }
        }

        /// <summary>
        /// Override to execute a command; the base always returns true, which DoingCommand treats
        /// as grounds to re-queue.
        /// </summary>
        protected virtual bool ExcuteCommand(Command cmd)
        {
            return true;
        }

        public void ReserveBit(int offset, bool value)
        {
            // Outside simulation mode the call is ignored and nothing is queued.
            if (!MainSystem.simulationMode)
                return;
            Command cmd = new Command(CommandType.Simul_Bit);
            cmd.Values["Offset"] = offset;
            cmd.Values["Value"] = value;
            this.AddCommand(cmd);
        }

        public void ReserveWord(int offset, int value)
        {
            if (!MainSystem.simulationMode)
                return;
            Command cmd = new Command(CommandType.Simul_Word);
            cmd.Values["Offset"] = offset;
            cmd.Values["Value"] = value;
            this.AddCommand(cmd);
        }

        public void ReserveString(int offset, string value)
        {
            if (!MainSystem.simulationMode)
                return;
            Command cmd = new Command(CommandType.Simul_Word);
            cmd.Values["Offset"] = offset;
            cmd.Values["Value"] = value;
            this.AddCommand(cmd);
        }

        public void LogNormal(string msgType, string text)
        {
            LogManager.Instance.WriteSystemLog(UnitId, "Normal", msgType, text);
        }

        public void LogOperator(string msgType, string text)
        {
            LogManager.Instance.WriteSystemLog(UnitId, "Operator", msgType, text);
        }

        public void LogError(string msgType, string text)
        {
            LogManager.Instance.WriteSystemLog(UnitId, "Error", msgType, text);
        }

        public void LogWarning(string msgType, string text)
        {
        }
    }
}

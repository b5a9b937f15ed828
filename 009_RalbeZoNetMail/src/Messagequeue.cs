using System.Threading;
using System.Collections;

using RalbeZo.Net.Mail;

namespace RalbeZo.Net.Mail
{
  /// <summary>
  /// Queue for storing messages.
  /// </summary>
  internal sealed class Messagequeue
  {
    /// <summary>
    /// Queue for messages. Synchronized so that it is thread safe.
    /// </summary>
    private Queue _queue = Queue.Synchronized(new Queue());
    private ArrayList _processorThreads;

    /// <summary>
    /// Worker class owning a thread that belongs to a queue.
    /// </summary>
    private class QueueWorker
    {
      private Thread _thread;
      private Messagequeue _queue;

      public QueueWorker(Messagequeue queue)
      {
        this._queue = queue;
      }

      /// <summary>
      /// Creates the worker thread for the ExecuteMessages method.
      /// </summary>
      internal void Start()
      {
        this._thread = new Thread(new ThreadStart(ExecuteMessages));
      }
      /// <summary>
      /// Stops thread execution.
      /// </summary>
      internal void Stop()
      {
        if (this._thread != null)
          this._thread.Interrupt();

        this._thread = null;
      }

      /// <summary>
      /// Loops until the worker thread is stopped.
      /// </summary>
      private void ExecuteMessages()
      {
        while (this._thread != null && this._thread == Thread.CurrentThread)
        {
          
        }
      }
    }

    internal void AddMessage(MailMessage message)
    {
      _queue.Enqueue(message);
    }

    /// <summary>
    /// Allocates a number of QueueWorker objects in a
    /// separate threads.
    /// </summary>
    internal void AllocateWorkers()
    {
      // Set up worker objects and threads
      _processorThreads = new ArrayList();

      for (int j = 0; j < 10; j++)
      {
        QueueWorker worker = new QueueWorker(this);
        _processorThreads.Add(worker);
        worker.Start();
      }
    }

    internal void WaitForEnd(int messagesRemainingInQueuePermitted)
    {
      while (this._queue.Count > messagesRemainingInQueuePermitted)
      {
        Thread.Sleep(250);
      }
    }
  }
}

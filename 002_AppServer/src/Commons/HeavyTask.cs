using System;
using System.ComponentModel;
using System.Threading;

namespace AppServer.Commons
{
    /// <summary>
    /// Runs Run on a background thread and raises Callback1 and Callback2 through the context
    /// captured when the object was built.
    /// </summary>
    public class HeavyTask
    {
        // was the heavy process stopped or not?
        private bool heavyProcessStopped = false;

        // used for sending information to the main thread
        private readonly SynchronizationContext syncContext;

        // delegate and event handler
        public  event EventHandler<HeavyTaskResponse> Callback1;
        public event EventHandler<HeavyTaskResponse> Callback2;

        public HeavyTask()
        {
            // This captures the context of the constructing thread. Build the object on the UI
            // thread so the callbacks run there.
            syncContext = AsyncOperationManager.SynchronizationContext;
        }

        // start worker thread
        public void Start()
        {
            Thread worker = new Thread(Run);

            // worker becomes a background thread which exits automatically when the app's main thread stops
            worker.IsBackground = true;
            
            worker.Start();
        }

        // set heavy process flag
        public void Stop()
        {
            heavyProcessStopped = true;
        }

        // do the actual work
        private void Run()
        {
            // The body calls Stop at its end, so it runs once per Start.
            while (!heavyProcessStopped)
            {
                // report progress to main thread                
                syncContext.Post((e) =>
                {
                    this.TriggerCallback1(new HeavyTaskResponse("Some Dummy data that can be replaced"));
                }, null);

                // report progress to main thread                
                syncContext.Post((e) =>
                {
                    this.TriggerCallback2(new HeavyTaskResponse("This is more information that can be sent to the main thread"));
                }, null);

                // stop processing
                Stop();
            }
        }

        // Invoke callback 
        private void TriggerCallback1(HeavyTaskResponse response)
        {
            // With no subscribers, nothing is raised.
            this.Callback1?.Invoke(this, response);
        }

        // Invoke callback 
        private void TriggerCallback2(HeavyTaskResponse response)
        {
            this.Callback2?.Invoke(this, response);
        }

    }
}

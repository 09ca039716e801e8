namespace NotifEventLog
{
    partial class NotifEventLog
    {
        private System.ComponentModel.IContainer components;
        private System.Diagnostics.EventLog evtlogNotifEL;

        private void InitializeComponent()
        {
            this.evtlogNotifEL = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.evtlogNotifEL)).BeginInit();
            this.evtlogNotifEL.Log = "Application";
            this.evtlogNotifEL.Source = "NotifEventLog";
            this.ServiceName = "NotifEventLog";
            ((System.ComponentModel.ISupportInitialize)(this.evtlogNotifEL)).EndInit();
        }
    }
}

/*
 * Runs the reminder service's round against a mail receiver on this machine. The test saves mail
 * settings that point at the receiver and persists a tenant, a building, a unit, a lease ending in
 * 2 days and a lease ending in 300 days. It adds a reminder with a window of 0 to 5 days before
 * the end, then runs ReminderTask twice. It checks the mails that arrived and the user tracker
 * rows written for each lease. SmtpReceiver accepts connections one at a time on a background
 * thread and keeps every message it receives, while the test reads a locked snapshot of them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Data;
using Data.DAO;
using Data.DAO.RealEstate;
using Data.DAO.Settings;
using Data.Emailing.Reminder;
using Data.VO.Accounts;
using Data.VO.Commons.Reminder;
using Data.VO.RealEstate;
using Data.VO.Settings;
using ReminderService;
using Xunit;

namespace Enterprise.Tests.Services
{
    /// <summary>
    /// The reminder service's round (ReminderTask) on MariaDB: a lease that ends within the
    /// reminder's window is mailed to its tenant through the company's mail settings, saved and
    /// tried on the settings screen's Email page, which point at a small SMTP receiver on this
    /// machine; the sending is marked, and a second round sends nothing more.
    /// </summary>
    public class ReminderServiceTests : IClassFixture<TestDatabase>
    {
        public ReminderServiceTests(TestDatabase database)
        {
            // Nothing is persisted until the fixture's connection is confirmed to be the one
            // Connection.CurrentConnection returns.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void DueLeaseIsMailedOnceAndMarked()
        {
            using (var receiver = new SmtpReceiver())
            {
                // The settings point at the loopback address and at the port the receiver was
                // given, so the service's mail reaches this test.
                Settings.SettingsFormTests.SaveMailSettings("erp@company.test", "secret", "127.0.0.1", receiver.Port, true);

                var dao = new LeaseDAO();
                var tenant = new CustomerSupplierVO { Code = "T1", LocalName = "Tenant", Email = "tenant@tenant.test" };
                dao.Persist(tenant);
                var realEstate = new RealEstateVO { Code = "RE1", Number = 1, LocalName = "Tower", NodeType = RealEstateVO.NodeTypes.Registered };
                dao.Persist(realEstate);
                var unit = new RealEstateUnitVO { Code = "U1", Number = 1, LocalName = "Flat", RealEstate = realEstate };
                dao.Persist(unit);
                // Ends 2 days from today, inside the 0 to 5 day window, so it is due; the text
                // checked below reads "Will expire after 2 days".
                var lease = new LeaseVO { Code = "L1", Number = 1, Tenant = tenant, RealEstateUnit = unit, Status = LeaseVO.Statuses.Active, StartDate = DateTime.Today.AddDays(-363), EndDate = DateTime.Today.AddDays(2), DaysNumber = 365, RentalValue = 3650 };
                dao.Persist(lease);
                // Ends 300 days out, far outside the window, so it gets no mail and no tracker
                // row.
                var notDue = new LeaseVO { Code = "L2", Number = 2, Tenant = tenant, RealEstateUnit = unit, Status = LeaseVO.Statuses.Active, StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(300), DaysNumber = 300, RentalValue = 3000 };
                dao.Persist(notDue);

                var reminder = new ReminderVO { LocalName = "Lease end", EnglishName = "Lease end", EntityName = "LeaseVO", TriggerKind = ReminderVO.TriggerKinds.BeforeBy, ReoccurringKind = ReminderVO.ReoccurringKinds.not_reccuring, EmailReminder = true, SendToCustomerSupplier = true };
                reminder.ReminderRecurrings.Add(new ReminderRecurringVO { Reminder = reminder, DaysBefore = 0, DaysAfter = 5 });
                dao.Persist(reminder);
                // The recurrence row is persisted on its own, after the reminder it refers to.
                dao.Persist(reminder.ReminderRecurrings[0]);

                Assert.Equal("OK", new ReminderTask().FireReminderAsync().Result);
                // A second round must also return "OK" without mailing again, because the first
                // round's tracker row marks L1 as already sent.
                Assert.Equal("OK", new ReminderTask().FireReminderAsync().Result);

                IList<SmtpReceiver.Mail> mails = receiver.Mails;
                // Both rounds together yield two mails, which shows that the second round added
                // none.
                Assert.Equal(2, mails.Count);
                Assert.Equal(new[] { "erp@company.test" }, mails[0].Recipients);
                Assert.Equal(new[] { "tenant@tenant.test" }, mails[1].Recipients);
                Assert.Contains("Lease Code: L1", mails[1].Data);
                Assert.Contains("Will expire after 2 days", mails[1].Data);
                // Exactly one "Reminder BeforeBy" tracker row exists for the due lease.
                Assert.Single(new UserTrackerDAO().GetBy("Reminder BeforeBy", lease.Id));
                Assert.Empty(new UserTrackerDAO().GetBy("Reminder BeforeBy", notDue.Id));
            }
        }

        /// <summary>
        /// A plain SMTP server on 127.0.0.1 (a free port) that takes every mail and keeps it; the
        /// print dialog's tests mail to it too.
        /// </summary>
        internal sealed class SmtpReceiver : IDisposable
        {
            public class Mail
            {
                public List<string> Recipients = new List<string>();
                public string Data;
            }

            /// <summary>
            /// Port 0 lets the operating system choose a free port, which Port then reads back from
            /// the bound endpoint.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly List<Mail> _mails = new List<Mail>();
            private readonly Thread _thread;

            public SmtpReceiver()
            {
                _listener.Start();
                _thread = new Thread(Serve) { IsBackground = true };
                _thread.Start();
            }

            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            /// <summary>
            /// Returns a copy taken under the lock, because Serve adds to the list from its own
            /// thread.
            /// </summary>
            public IList<Mail> Mails { get { lock (_mails) return _mails.ToArray(); } }

            private void Serve()
            {
                try
                {
                    while (true)
                    {
                        // Each connection is read to its end before the next AcceptTcpClient, so
                        // clients are served strictly one after another.
                        using (TcpClient client = _listener.AcceptTcpClient())
                        using (NetworkStream stream = client.GetStream())
                        using (var reader = new StreamReader(stream, Encoding.ASCII))
                        using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                        {
                            // The client waits for this 220 greeting before it sends anything.
                            writer.WriteLine("220 localhost ready");
                            Mail mail = new Mail();
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                string command = line.ToUpperInvariant();
                                if (command.StartsWith("EHLO"))
                                {
                                    // The "250-" line continues a multi-line reply and the "250 "
                                    // line ends it; advertising AUTH makes the client log in.
                                    writer.WriteLine("250-localhost");
                                    writer.WriteLine("250 AUTH LOGIN PLAIN");
                                }
                                else if (command.StartsWith("AUTH"))
                                {
                                    // "AUTH LOGIN" gets both 334 prompts and "AUTH PLAIN" only the
                                    // second; each answer is read and discarded. With credentials
                                    // on the command line itself there is no prompt, and every
                                    // form is accepted with 235.
                                    string[] parts = line.Split(' ');
                                    if (parts.Length == 2 && parts[1].ToUpperInvariant() == "LOGIN")
                                    {
                                        writer.WriteLine("334 VXNlcm5hbWU6");
                                        reader.ReadLine();
                                    }
                                    if (parts.Length == 2)
                                    {
                                        writer.WriteLine("334 UGFzc3dvcmQ6");
                                        reader.ReadLine();
                                    }
                                    writer.WriteLine("235 accepted");
                                }
                                else if (command.StartsWith("RCPT TO:"))
                                {
                                    // "RCPT TO:" is 8 characters long, so the rest is the address;
                                    // for example "RCPT TO: <x>" keeps "x".
                                    mail.Recipients.Add(line.Substring(8).Trim().Trim('<', '>'));
                                    writer.WriteLine("250 ok");
                                }
                                else if (command.StartsWith("DATA"))
                                {
                                    writer.WriteLine("354 end with .");
                                    var data = new StringBuilder();
                                    // Body lines are gathered until a line holding only ".", which
                                    // ends the message and is not stored.
                                    while ((line = reader.ReadLine()) != null && line != ".")
                                        data.AppendLine(line);
                                    mail.Data = data.ToString();
                                    lock (_mails) _mails.Add(mail);
                                    // A fresh Mail lets a further message on the same connection
                                    // collect its own recipients.
                                    mail = new Mail();
                                    writer.WriteLine("250 queued");
                                }
                                else if (command.StartsWith("QUIT"))
                                {
                                    writer.WriteLine("221 bye");
                                    break;
                                }
                                else
                                {
                                    // Any other command, such as MAIL FROM, gets a plain 250
                                    // reply.
                                    writer.WriteLine("250 ok");
                                }
                            }
                        }
                    }
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }

            public void Dispose()
            {
                // Stopping the listener makes the blocked AcceptTcpClient throw. Serve catches
                // that exception and its thread ends quietly.
                _listener.Stop();
            }
        }
    }
}

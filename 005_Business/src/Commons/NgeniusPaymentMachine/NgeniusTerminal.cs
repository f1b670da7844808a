/*
 * Drives a card payment terminal over a line-based TCP text protocol: each request is written as
 * one line, and the first reply line is logged to a text file and returned. Pay is the main path:
 * it settles any previous sourceid, starts an eposSale built from NgeniusTransaction, polls
 * getStatus every three seconds for up to thirty, and then finishes or cancels. The TcpClient and
 * the saleStarted flag are shared between calls, so Send with connectDevice false and getStatus
 * rely on a connection that Connect opened earlier. Replies containing EOD trigger a Z report, and
 * card error texts are answered with updateTransaction.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.IO.Ports;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Text.Json;
using System.Collections;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using static Business.Commons.NgeniusPaymentMachine.NgeniusTerminal;
using Data.CommonMethods;
using Data.VO.Store;

namespace Business.Commons.NgeniusPaymentMachine
{
    public class NgeniusTerminal
    {
        /// <summary>
        /// The path is relative, so the log lands in the process's current working directory.
        /// </summary>
        private string logFile = "NgeniusTerminal_Log.txt";
        public bool IsConnected { get; private set; }
        private TcpClient tcpClient;
        /// <summary>
        /// Send sets this when starting a transaction, and Pay reads it to tell whether the
        /// terminal accepted the sale.
        /// </summary>
        private bool saleStarted;
        public string[] typeOfTransaction = new string[] { "eposSale" };
        public string[] parameterType = new string[] { "Numeric", "alphanumeric", "barcode", "boolean" };
        public enum TransactionTypes
        {
            StartTransaction = 1,
            UpdateTransaction,
            CancelTransaction,
            GetResult,
            SendReport,
        }
        /// <summary>
        /// Exceptions are only printed, so a failed connect returns false instead of throwing;
        /// IsConnected mirrors the socket state in every case.
        /// </summary>
        public bool Connect(string server = "localhost", int port = 8085)
        {
            try
            {
                tcpClient = new TcpClient();
                tcpClient.Connect(server, port);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                IsConnected = tcpClient.Connected;
            }
            return IsConnected;
        }
        public void Disconnect()
        {
            if (tcpClient != null)
            {
                tcpClient.Close();
                IsConnected = tcpClient.Connected;
            }
        }
        /// <summary>
        /// With connectDevice true a new connection is opened first. For StartTransaction the
        /// terminal status is checked, and the message is sent only if that status contains No TXN
        /// or SYSTEM IDLE; otherwise the status line is returned with saleStarted false. Returns
        /// null when the connection fails.
        /// </summary>
        public string Send(TransactionTypes transactionType, string message, PaymentMachine paymentMachine, bool connectDevice = false)
        {
            if (connectDevice)
            {
                if (Connect(paymentMachine.server, Convert.ToInt32(paymentMachine.PortName)))
                {
                    if (transactionType == TransactionTypes.StartTransaction)
                    {
                        string result = getStatus(paymentMachine);
                        if (result.Contains("No TXN") || result.Contains("SYSTEM IDLE"))
                        {
                            saleStarted = true;
                        }
                        else
                        {
                            saleStarted = false;
                            return result;
                        }
                    }
                }
                else
                {
                    return null;
                }
            }
            // Uses whatever connection is open, wrapping the same network stream in a fresh reader
            // and writer on each call.
            if (tcpClient.Connected)
            {
                NetworkStream serverStream = tcpClient.GetStream();
                StreamWriter sWriter = new StreamWriter(serverStream);
                StreamReader sReader = new StreamReader(serverStream);
                sWriter.WriteLine(message);
                sWriter.Flush();

                while (true)
                {
                    // ReadLine blocks until a whole line arrives and returns null if the stream
                    // closes.
                    var messageReceived = sReader.ReadLine();
                    // A reply that mentions EOD is replaced by the reply to a Z report sent over
                    // the same connection.
                    if (messageReceived != null && messageReceived.Contains("EOD"))
                    {
                        messageReceived = SendReport(paymentMachine);
                    }


                    // Each reply is stamped with the local time and appended to the log before it
                    // is returned, and the method returns the first line it reads.
                    string data = "[" + DateTime.Now.ToString() + "]" + messageReceived + Environment.NewLine;

                    if (0 < data.Length)
                    {
                        Console.WriteLine(data);
                        if (!File.Exists(logFile))
                        {
                            // Create a file to write to.   
                            File.Create(logFile).Close();
                        }
                        StreamWriter writer = File.AppendText(logFile);
                        writer.Write(data);
                        writer.Close();
                        return messageReceived;
                    }
                    Thread.Sleep(5000);
                }
            }
            return null;
        }
        /// <summary>
        /// Reconnects if needed, sends report(Z, false) and returns the first reply line, logged
        /// the same way as in Send.
        /// </summary>
        public string SendReport(PaymentMachine paymentMachine)
        {
            string messageReport = $"report(Z, false)";
            if (tcpClient == null || !tcpClient.Connected) { Connect(paymentMachine.server, Convert.ToInt32(paymentMachine.PortName)); }
            if (tcpClient.Connected)
            {
                NetworkStream serverStream = tcpClient.GetStream();
                StreamWriter sWriter = new StreamWriter(serverStream);
                StreamReader sReader = new StreamReader(serverStream);
                sWriter.WriteLine(messageReport);
                sWriter.Flush();

                while (true)
                {
                    var messageReceived = sReader.ReadLine();

                    string data = "[" + DateTime.Now.ToString() + "]" + messageReceived + Environment.NewLine;

                    if (0 < data.Length)
                    {
                        Console.WriteLine(data);
                        if (!File.Exists(logFile))
                        {
                            // Create a file to write to.   
                            File.Create(logFile).Close();
                        }
                        StreamWriter writer = File.AppendText(logFile);
                        writer.Write(data);
                        writer.Close();
                        return messageReceived;
                    }
                    Thread.Sleep(5000);
                }
            }
            return null;
        }
        /// <summary>
        /// Serializes with Newtonsoft, so property names go out in the lowercase form declared on
        /// NgeniusTransaction.
        /// </summary>
        public string startTransaction(NgeniusTransaction ngeniusTransaction)
        {
            return JsonConvert.SerializeObject(ngeniusTransaction);
        }

        /// <summary>
        /// Returns a two-item list: a bool for completion and the last terminal text. The invoice
        /// is passed by ref and gets Sourceid, ApprovalCode and CreditCardNumber written onto it.
        /// </summary>
        public ArrayList Pay(ref InvoiceVO invoice, PaymentMachine paymentMachine)
        {
            string result = string.Empty;

            // A sourceid left on the invoice means an earlier Pay returned early, so its result is
            // fetched and reported before a new sale starts. Only the final return clears
            // Sourceid, which means early returns leave it for this step.
            if (!string.IsNullOrEmpty(invoice.Sourceid))
            {
                result = Send(TransactionTypes.GetResult, "getResult(" + invoice.Sourceid + ")", paymentMachine, tcpClient == null || !tcpClient.Connected);
                updateTransaction(paymentMachine, $"{decimal.Round(invoice.InvoiceTotalNet, 2)}", result, true,invoice.Sourceid);
            }
            var finalList = new ArrayList();
            NgeniusTransaction ngeniusTransaction = new NgeniusTransaction();
            ngeniusTransaction.sourceid = $"{new Random().Next()}";
            invoice.Sourceid = ngeniusTransaction.sourceid;
            ngeniusTransaction.type = "eposSale";
            // The amount goes out as digits only: 12.5 formats as 12.50 and becomes 1250. Removing
            // the comma as well covers cultures that use it as the decimal separator.
            ngeniusTransaction.amount = $"{decimal.Round(invoice.InvoiceTotalNet,2):0.00}";
            ngeniusTransaction.amount = ngeniusTransaction.amount.Replace(",", "");
            ngeniusTransaction.amount = ngeniusTransaction.amount.Replace(".", "");
            result = Send(TransactionTypes.StartTransaction, $"startTransaction {startTransaction(ngeniusTransaction)}", paymentMachine, true);
            // An empty reply, or a terminal that was not idle, aborts with false and that reply.
            if (string.IsNullOrEmpty(result) == true || !saleStarted)
            {
                finalList.Add(false);
                finalList.Add(result);
                return finalList;
            }
            bool isComplete = false;
            var stopwatch = new System.Diagnostics.Stopwatch(); stopwatch.Start();
            // Polls every three seconds until the status reports complete or thirty seconds pass,
            // which is about ten polls.
            while (!isComplete && stopwatch.Elapsed.TotalSeconds < 30)
            {
                Task.Delay(3000).Wait();
                result = getStatus(paymentMachine);
                if (string.IsNullOrEmpty(result))
                {
                    finalList.Add(isComplete);
                    finalList.Add(result);
                    return finalList;
                }
                // When the status mentions EOD, a Z report is sent, and its reply becomes both the
                // approval code and the text checked next.
                if (string.IsNullOrEmpty(result) == false && result.Contains("EOD"))
                {
                    result = Send(TransactionTypes.SendReport, $"report(Z, false)", paymentMachine);
                    invoice.ApprovalCode = result;
                }
                if (string.IsNullOrEmpty(result) == false && result.Contains("error"))
                {
                    invoice.ApprovalCode = result;
                    finalList.Add(isComplete);
                    finalList.Add(result);
                    return finalList;
                }
                try
                {
                    // The JSON starts at the first brace. With no brace, IndexOf gives -1,
                    // Substring throws and the catch below handles it.
                    int bracketIndex = result.IndexOf('{');
                    string jsonPart = result.Substring(bracketIndex);

                    using JsonDocument jsonDoc = JsonDocument.Parse(jsonPart);
                    JsonElement root = jsonDoc.RootElement;
                    // complete must be a JSON boolean; a missing property or another type throws
                    // into the catch.
                    isComplete = root.GetProperty("complete").GetBoolean();
                    if (isComplete)
                    {
                        updateTransaction(paymentMachine, ngeniusTransaction.amount, result);
                        var authCode = root.GetProperty("authCode").ToString();
                        var cardType = root.GetProperty("cardType").ToString();
                        var sourceid = root.GetProperty("sourceid").ToString();
                        authCode = authCode.Trim();
                        // A blank auth code falls back to the terminal's sourceid as the approval
                        // code.
                        if (string.IsNullOrEmpty(authCode))
                        {
                            invoice.ApprovalCode = sourceid;
                        }
                        else
                        {
                            invoice.ApprovalCode = authCode;
                        }
                        invoice.CreditCardNumber = cardType;
                        updateTransaction(paymentMachine, ngeniusTransaction.amount, result, isComplete, sourceid);
                        result = $"Payment is {isComplete}, authCode: {authCode}, cardType: {cardType}";
                        if (!string.IsNullOrEmpty(sourceid))
                        {
                            // Fetches the result for the terminal's sourceid once more; the reply
                            // is not used.
                            Send(TransactionTypes.GetResult, "getResult(" + sourceid + ")", paymentMachine);
                        }
                    }
                }
                catch (Exception)
                {
                    // A status that cannot be parsed is passed to updateTransaction, which sends
                    // nothing unless the text resembles a known card error.
                    updateTransaction(paymentMachine, ngeniusTransaction.amount, result, isComplete);
                }
            }
            stopwatch.Stop();
            // If completion never arrived, the terminal transaction is cancelled and the cancel
            // reply becomes the returned text.
            if (!isComplete)
            {
                result = Send(TransactionTypes.CancelTransaction, $"cancelTransaction()", paymentMachine);
                updateTransaction(paymentMachine, ngeniusTransaction.amount, result, isComplete);
            }

            finalList.Add(isComplete); finalList.Add(result);
            invoice.Sourceid = string.Empty;
            return finalList;
        }
        /// <summary>
        /// Sends an updateTransaction confirmation only when msg resembles one of the card error
        /// texts, and returns the terminal's reply; otherwise returns an empty string. The matched
        /// msg becomes the confirmation's responseMessage.
        /// </summary>
        public string updateTransaction(PaymentMachine paymentMachine, string amount, string msg, bool isComplete = false, string sourceid = "")
        {
            string responseCode = string.Empty;
            string[] cardErrors = new string[] { "No card detected. Cancelling transaction", "Error reading card, remove card and click OK to retry", "Card Declined", "Please swipe card for this transaction", "Transaction terminated, remove card and click OK", "Please insert card in chip and pin reader", "Card expired", "PIN Entry cancelled by user, remove card and click OK", "PIN Entry timed out, remove card and click OK", "Card Declined Offline", "Refer to payment device for further instructions", "Error processing transaction, remove card and click OK", "Card Not Accepted" };
            if (!string.IsNullOrEmpty(msg))
            {
                foreach (string item in cardErrors)
                {
                    // An error text matches when msg and the text share at least 80% of the distinct
                    // characters of the one that has more; for example 11 distinct characters need 8.
                    int percentage = (int)(Math.Max(msg.Distinct().Count(), item.Distinct().Count()) * .8);
                    if (CountCommonCharacters(msg, item) >= percentage)
                    {
                        responseCode = msg;
                        break;
                    }

                }
            }

            if (string.IsNullOrEmpty(responseCode))
            {
                return string.Empty;
            }
            string tipAmount = "0";
            string merchantRef = "0784";
            bool isDone = true;
            string responseMessage = responseCode;
            string responseAction = "confirm";
            string responseType = "alphanumeric";
            string okLabel = "OK";
            // An anonymous type formats through ToString as { name = value, ... }, and that text
            // is what goes inside updateTransaction( ).
            var confirmation = new
            {
                isComplete = isComplete,
                amount = amount,
                tipAmount = "0",
                responseCode = tipAmount,
                sourceid = sourceid,
                merchantRef = merchantRef,
                isDone = isDone,
                responseMessage = responseMessage,
                action = responseAction,
                type = responseType,
                okLabel = okLabel
            };

            return Send(TransactionTypes.UpdateTransaction, $"updateTransaction({confirmation})", paymentMachine);
        }
        /// <summary>
        /// Intersect yields each shared character once and compares case-sensitively, so the result
        /// counts distinct shared characters.
        /// </summary>
        private int CountCommonCharacters(string str1, string str2)
        {
            // Use LINQ to find common characters between the two strings
            IEnumerable<char> commonCharacters = str1.Intersect(str2);

            // Count the number of common characters
            return commonCharacters.Count();
        }


        /// <summary>
        /// Sends getStatus() on the current connection and returns the first reply line, or null
        /// when not connected.
        /// </summary>
        public string getStatus(PaymentMachine paymentMachine)
        {
            if (tcpClient.Connected)
            {
                NetworkStream serverStream = tcpClient.GetStream();
                StreamWriter sWriter = new StreamWriter(serverStream);
                StreamReader sReader = new StreamReader(serverStream);
                sWriter.WriteLine("getStatus()");
                sWriter.Flush();

                while (true)
                {
                    var messageReceived = sReader.ReadLine();
                    string data = "[" + DateTime.Now.ToString() + "]" + messageReceived + Environment.NewLine;

                    if (0 < data.Length)
                    {
                        Console.WriteLine(data);
                        if (!File.Exists(logFile))
                        {
                            // Create a file to write to.   
                            File.Create(logFile).Close();
                        }
                        StreamWriter writer = File.AppendText(logFile);
                        writer.Write(data);
                        writer.Close();
                        return messageReceived;
                    }
                    Thread.Sleep(5000);
                }




            }
            return null;
        }

        /// <summary>
        /// Goes through Send on the existing connection, so a reply mentioning EOD leads to a
        /// second report through SendReport.
        /// </summary>
        public string PrintReport(PaymentMachine paymentMachine)
        {
            return Send(TransactionTypes.SendReport, "report(Z, false)", paymentMachine);
        }

    }
    /// <summary>
    /// With default Newtonsoft settings the locale serializes as its number: 0 for en and 1 for ar.
    /// </summary>
    public enum localeType
    {
        en,
        ar
    }
    public class NgeniusConfigType
    {
        public string currencyCode { get; set; }
        public localeType locale { get; set; }
        public bool requestedByMpos { get; set; }
    }
    public class NgeniusCashier
    {
        public string code { get; set; }
    }
    /// <summary>
    /// Defaults fill config, cashier and a random sourceid; Pay overrides sourceid, type and amount
    /// before serializing.
    /// </summary>
    public class NgeniusTransaction
    {
        public NgeniusConfigType config { get; set; } = new NgeniusConfigType() { currencyCode = "784", locale = localeType.en, requestedByMpos = false };
        public string? sourceid { get; set; } = $"{new Random().Next()}";
        public NgeniusCashier cashier { get; set; } = new NgeniusCashier() { code = "02" };
        public string type { get; set; } = "eposSale";
        public string amount { get; set; }
    }
}

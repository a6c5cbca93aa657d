using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace onepay.Tests
{
    /// <summary>
    /// Runs a test's forms on an STA thread against the in-process stand-in platform. A modal box
    /// or dialog that the forms open is answered (OK unless said otherwise) and noted, so that no
    /// test waits on one.
    /// </summary>
    static class Ui
    {
        private static PayServer.Server server = StartServer();

        private static PayServer.Server StartServer()
        {
            // Swept's notices are written under music beside the program.
            System.IO.Directory.CreateDirectory("music");
            PayServer.Server started = new PayServer.Server();
            started.Start(8030);
            return started;
        }

        /// <summary>
        /// Set by a test to work a scan dialog itself; Run answers it otherwise, and clears this.
        /// </summary>
        public static Action<Scan> OnScan;

        public static List<string> Run(Action body, params DialogResult[] answers)
        {
            GC.KeepAlive(server); // starts the stand-in platform on first use
            Queue<DialogResult> answer = new Queue<DialogResult>(answers);
            List<string> shown = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        if (form is Scan && OnScan != null)
                        {
                            OnScan((Scan)form);
                            continue;
                        }
                        shown.Add(form is Scan ? "Scan" : Get<string>(form, "msgbox_text"));
                        form.DialogResult = answer.Count > 0 ? answer.Dequeue() : DialogResult.OK;
                    }
                };
                closer.Start();
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                closer.Dispose();
                OnScan = null;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the forms did not finish");
            if (error != null)
            {
                throw new Exception("on the UI thread", error);
            }
            return shown;
        }

        /// <summary>
        /// Runs the body with the platform unreachable, then starts it anew (its state is lost).
        /// </summary>
        public static List<string> Offline(Action body)
        {
            server.Stop();
            try
            {
                return Run(body);
            }
            finally
            {
                server = StartServer();
            }
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Member(target.GetType(), name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Member(target.GetType(), name).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return method.Invoke(target, args);
        }

        private static FieldInfo Member(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field;
                }
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Logs the cashier in through the platform as Login does, and gives the token.
        /// </summary>
        public static string CashierToken()
        {
            string result = new EvlaniaTool().Post("applogin.action", "\"username\":\"cashier\",\"password\":\"123456\"");
            return JObject.Parse(result)["data"]["thusertoken"].ToString();
        }

        /// <summary>
        /// A payment code that no earlier test has used, from a WeChat range (10).
        /// </summary>
        public static string NewCode()
        {
            return "10" + (code++).ToString("D16");
        }
        private static long code = DateTime.Now.Ticks % 10000000000000000;
    }
}

/*
 * Drives windows from tests the way a user would, through reflection and a running message loop.
 * Call, Get and Set reach private or static members by name and accept either an instance or a
 * Type for statics. MessageBoxOf and FileDialogOf start a WinForms timer whose ticks run inside
 * the modal window's own loop and answer it, and Pump spins the loop for background work. The
 * assembly attribute runs every test one at a time, since tests share static fields, open windows
 * and fixed ports.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Caldelio.Tests
{
    /// <summary>
    /// Reaches a window's own handlers and controls as the user's clicks and typing would.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static object Call(object target, string method, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            try
            {
                // A name that matches nothing gives a null MethodInfo and so a
                // NullReferenceException, and an overloaded name gives an AmbiguousMatchException.
                return type.GetMethod(method, All).Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                // Unwraps the reflection wrapper so the test sees the exception the handler itself
                // threw.
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            Type type = target as Type ?? target.GetType();
            return (T)type.GetField(field, All).GetValue(target is Type ? null : target);
        }

        /// <summary>
        /// Runs an action that shows a message box, closes the box, and gives its caption.
        /// </summary>
        public static string MessageBoxOf(Action action)
        {
            string caption = null;
            Timer timer = new Timer() { Interval = 200 };
            timer.Tick += delegate
            {
                // Copying to a list first lets Close remove the form from OpenForms without
                // breaking the enumeration, and the box is found only if it is itself a Form in
                // that collection.
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (form.GetType().Name.Contains("MessageBox")) { caption = form.Text; form.Close(); timer.Stop(); }
                }
            };
            timer.Start();
            action();
            // If no box ever appeared, the caption stays null and the timer must not keep ticking
            // into later tests.
            timer.Stop();
            return caption;
        }

        /// <summary>
        /// Runs an action that shows a file dialog, and answers the dialog with the path.
        /// </summary>
        public static void FileDialogOf(string path, Action action)
        {
            Timer timer = new Timer() { Interval = 300 };
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (!form.GetType().FullName.Contains("DialogForm")) continue;
                    // Stopping before filling in keeps a later tick from answering the same dialog
                    // a second time.
                    timer.Stop();
                    // The editable combo box is the file name field, and list-style combo boxes
                    // are skipped.
                    foreach (Control c in form.Controls)
                        if (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList) c.Text = path;
                    foreach (Control c in form.Controls)
                        if (c is Button && (c.Text == "Save" || c.Text == "Open")) ((Button)c).PerformClick();
                }
            };
            timer.Start();
            action();
            timer.Stop();
        }

        /// <summary>
        /// Lets the window's message loop run until the condition holds or the seconds pass.
        /// </summary>
        public static bool Pump(Func<bool> until, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // DoEvents lets timers and handlers run between checks, so with the default 10 seconds
            // and 20 ms sleeps that is roughly 500 checks.
            while (!until() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // Evaluating once more means a condition met right at the deadline still counts as
            // met.
            return until();
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        public static void Set(object target, string field, object value)
        {
            Type type = target as Type ?? target.GetType();
            type.GetField(field, All).SetValue(target is Type ? null : target, value);
        }
    }
}

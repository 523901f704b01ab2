using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace OrderCenter.Tests
{
    /// <summary>
    /// Drives the wizard's hand-drawn forms as a user would: clicks land on the rectangles the forms
    /// paint, and message boxes that open meanwhile are closed and their texts kept.
    /// </summary>
    static class FormDriver
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Field<T>(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            return (T)type.GetField(name, Any).GetValue(owner is Type ? null : owner);
        }

        public static void SetField(Type type, string name, object value)
        {
            type.GetField(name, Any).SetValue(null, value);
        }

        public static void Pump(Form form)
        {
            Application.DoEvents();
            form.Refresh();
            Application.DoEvents();
        }

        /// <summary>Clicks the middle of a painted rectangle, held in the form's field.</summary>
        public static List<string> Click(Control control, string rectangleField)
        {
            Rectangle r = Field<Rectangle>(control, rectangleField);
            return ClickAt(control, new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
        }

        public static List<string> ClickAt(Control control, Point p)
        {
            return CloseBoxes(() => typeof(Control).GetMethod("OnMouseClick", Any)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) }));
        }

        /// <summary>Runs action, closing every message box it opens; returns their messages.</summary>
        public static List<string> CloseBoxes(Action action)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        public static void WaitFor(Form form, Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Pump(form);
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}

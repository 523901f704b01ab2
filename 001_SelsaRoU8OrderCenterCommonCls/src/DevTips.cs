/*
 * Wraps DevExpress XtraMessageBox in static helpers that pick the caption, buttons, icon and
 * default button from a MsgType. The first ShowMsg fills in a fixed caption for each type and
 * calls the caption overload, which calls ShowMsgBox. ShowMsgBox maps the type onto the Show,
 * Question, Warning, Information or Exception helpers, each a one-line call to XtraMessageBox.Show
 * with a set icon. The owner overload does the same mapping in one step. Each path returns the
 * user's DialogResult, except Exception, which reports OK, and values outside MsgType, which show
 * nothing and return Cancel.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SelsaRo.U8.OrderCenter.CommonCls
{
    /// <summary>
    /// 自定义DevExpress中对话框的显示方法
    /// </summary>
    public class DevTips
    {
        #region 信息窗口的多种显示效果
        /// <summary>
        /// 根据参数的类型显示不同的窗口
        /// 最简单的显示方式
        /// </summary>
        /// <param name="msg">要显示的消息</param>
        /// <param name="msgType">对话框的类型</param>
        /// <returns>返回选择的结果</returns>
        public static DialogResult ShowMsg(string msg, MsgType msgType)
        {
            // Only the caption is decided here; buttons, icon and default button are chosen later
            // in ShowMsgBox.
            switch (msgType)
            {
                case MsgType.OK:
                    return ShowMsg(msg, "信息", MsgType.OK);
                case MsgType.Question:
                    return ShowMsg(msg, "确认", MsgType.Question);
                case MsgType.Warning:
                    return ShowMsg(msg, "警告", MsgType.Warning);
                case MsgType.Exception:
                    // Exception skips the caption overload and shows the error box directly with
                    // its own fixed caption; that box's result is discarded and OK is returned.
                    Exception(msg);
                    return DialogResult.OK;
                case MsgType.YesNoCancel:
                    return ShowMsg(msg, "请选择", MsgType.YesNoCancel);
                case MsgType.YesNo:
                    return ShowMsg(msg, "请选择", MsgType.YesNo);
                default:
                    // Reached only by an integer cast to MsgType that matches no member; no box is
                    // shown.
                    return DialogResult.Cancel;
            }
        }
        /// <summary>
        /// 根据参数的类型显示不同的窗口
        /// 可自定义窗口的标题信息
        /// </summary>
        /// <param name="msg">要显示的消息</param>
        /// <param name="caption">窗口标题</param>
        /// <param name="msgType">对话框类型</param>
        /// <returns>返回选择的结果</returns>
        public static DialogResult ShowMsg(string msg, string caption, MsgType msgType)
        {
            switch (msgType)
            {
                case MsgType.OK:
                    return ShowMsgBox(msg, caption, MsgType.OK);
                case MsgType.Question:
                    return ShowMsgBox(msg, caption, MsgType.Question);
                case MsgType.Warning:
                    return ShowMsgBox(msg, caption, MsgType.Warning);
                // The caption passed in is not used for Exception; the box gets the fixed error
                // caption from Exception(string).
                case MsgType.Exception:
                    Exception(msg);
                    return DialogResult.OK;
                case MsgType.YesNoCancel:
                    return ShowMsgBox(msg, caption, MsgType.YesNoCancel);
                case MsgType.YesNo:
                    return ShowMsgBox(msg, caption, MsgType.YesNo);
                default:
                    return DialogResult.Cancel;
            }
        }
        /// <summary>
        /// 最基本的提示窗口，可自定义窗口的基本信息
        /// </summary>
        /// <param name="msg">显示的消息</param>
        /// <param name="caption">窗口的标题</param>
        /// <param name="msgType">窗口的类型</param>
        /// <returns>返回类型</returns>
        public static DialogResult ShowMsgBox(string msg, string caption, MsgType msgType)
        {
            switch (msgType)
            {
                case MsgType.OK:
                    // The OK type gives a single OK button with the Asterisk icon.
                    return Show(msg, caption, MessageBoxButtons.OK);
                case MsgType.Question:
                    // Button2 of OKCancel is Cancel, so pressing Enter cancels; a confirmation is
                    // DialogResult.OK, not Yes.
                    return Question(msg, caption, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                case MsgType.Warning:
                    // The Warning type gives one OK button with the Exclamation icon.
                    return Warning(msg, caption, MessageBoxButtons.OK);
                case MsgType.Exception:
                    Exception(msg);
                    return DialogResult.OK;
                case MsgType.YesNoCancel:
                    // Button3 of YesNoCancel is Cancel, which makes Cancel the default; the result
                    // is Yes, No or Cancel.
                    return Information(msg, caption, MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);
                case MsgType.YesNo:
                    // Button2 of YesNo is No, so the default answer is No.
                    return Information(msg, caption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                default:
                    return DialogResult.Cancel;
            }
        }
        /// <summary>
        /// The owner argument is never passed on, so these boxes are not parented to it.
        /// </summary>
        public static DialogResult ShowMsg(IWin32Window owner, string msg, MsgType msgType)
        {
            // Repeats the captions of ShowMsg(msg, msgType) and the buttons of ShowMsgBox in a
            // single switch, so a change to either mapping must also be made here.
            switch (msgType)
            {
                case MsgType.OK:
                    return Show(msg, "信息", MessageBoxButtons.OK);
                case MsgType.Question:
                    return Question(msg, "确认", MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                case MsgType.Warning:
                    return Warning(msg, "警告", MessageBoxButtons.OK);
                case MsgType.Exception:
                    Exception(msg);
                    return DialogResult.OK;
                case MsgType.YesNoCancel:
                    return Information(msg, "请选择", MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3);
                case MsgType.YesNo:
                    return Information(msg, "请选择", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
                default:
                    return DialogResult.Cancel;
            }
        }
        #endregion

        #region 显示一个消息窗口
        public static DialogResult Show(string text)
        {
            // No caption or buttons are given, so XtraMessageBox's own defaults apply.
            return XtraMessageBox.Show(text);
        }
        public static DialogResult Show(string text, string caption)
        {
            return XtraMessageBox.Show(text, caption);
        }
        /// <summary>
        /// The Asterisk icon is fixed in this overload and in the owner overload below; use the
        /// icon overloads to choose another icon.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show(text, caption, buttons, MessageBoxIcon.Asterisk);
        }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            // Only this overload and the six-argument one below hand an owner window to
            // XtraMessageBox.
            return XtraMessageBox.Show(owner, text, caption, buttons, MessageBoxIcon.Asterisk);
        }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(owner, text, caption, buttons, icon);
        }
        #endregion

        #region 显示一个消息窗口（系统声音）
        /// <summary>
        /// Every Information overload uses the Asterisk icon; overloads without a buttons argument
        /// show only an OK button.
        /// </summary>
        public static DialogResult Information(string message)
        {
            return XtraMessageBox.Show(message, " 消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        public static DialogResult Information(string message, string caption)
        {
            return XtraMessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        public static DialogResult Information(string message, string caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show(message, caption, buttons, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// ShowMsgBox uses this overload for the YesNo and YesNoCancel types, passing the default
        /// button.
        /// </summary>
        public static DialogResult Information(string message, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defButton)
        {
            return XtraMessageBox.Show(message, caption, buttons, MessageBoxIcon.Asterisk, defButton);
        }
        #endregion

        #region 显示一个疑问窗口
        /// <summary>
        /// Question overloads without a buttons argument show only OK, so the user has no choice to
        /// report back.
        /// </summary>
        public static DialogResult Question(string text)
        {
            return XtraMessageBox.Show(text, "疑问", MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
        public static DialogResult Question(string text, string caption)
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
        public static DialogResult Question(string text, string caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show(text, caption, buttons, MessageBoxIcon.Question);
        }
        /// <summary>
        /// ShowMsgBox uses this overload for MsgType.Question.
        /// </summary>
        public static DialogResult Question(string text, string caption, MessageBoxButtons buttons, MessageBoxDefaultButton defButton)
        {
            return XtraMessageBox.Show(text, caption, buttons, MessageBoxIcon.Question, defButton);
        }
        #endregion

        #region 显示一个警告窗口
        /// <summary>
        /// All Warning overloads share the Exclamation icon; only the three-argument one lets the
        /// caller set the buttons.
        /// </summary>
        public static DialogResult Warning(string text)
        {
            return XtraMessageBox.Show(text, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        public static DialogResult Warning(string text, string caption)
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        public static DialogResult Warning(string text, string caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show(text, caption, buttons, MessageBoxIcon.Exclamation);
        }
        #endregion

        #region 显示一个错误窗口
        /// <summary>
        /// All Exception overloads use the Error icon; this one-argument form is the one every
        /// MsgType.Exception path calls.
        /// </summary>
        public static DialogResult Exception(string text)
        {
            return XtraMessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static DialogResult Exception(string text, string caption)
        {
            return XtraMessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        public static DialogResult Exception(string text, string caption, MessageBoxButtons buttons)
        {
            return XtraMessageBox.Show(text, caption, buttons, MessageBoxIcon.Error);
        }
        #endregion


        /// <summary>
        /// 消息框的类型
        /// </summary>
        public enum MsgType
        {
            /// <summary>
            /// 显示默认的"信息"消息框
            /// </summary>
            OK,
            /// <summary>
            /// 显示默认的"警告"消息框
            /// </summary>
            Warning,
            /// <summary>
            /// 显示默认的"确认"消息框
            /// </summary>
            Question,
            /// <summary>
            /// 显示默认的"错误"消息框
            /// </summary>
            Exception,
            /// <summary>
            /// 显示默认的确认和取消的提示窗口
            /// </summary>
            YesNoCancel,
            /// <summary>
            /// 显示默认的是或否的提示窗口
            /// </summary>
            YesNo
        };
    }
}

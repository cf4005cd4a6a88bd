/*
 * Extension methods that run a delegate against a WinForms control. It runs immediately when the
 * caller is on the control's thread, and is otherwise passed to
 * IdleEventHandler.Instance.DoOnNextIdle. Both Action overloads end up in the Func overload, so
 * all three share one thread check.
 */
using System;
using System.Windows.Forms;
using Vector.ITE.Utilities;

namespace Vector.ITE.ApplicationReusables
{
    public static class ControlExtensions
    {
        public static void InvokeEx<T_Control, T_Result>(
            this T_Control control,
            Func<T_Control, T_Result> func)
            where T_Control : Control
        {
            if (control.InvokeRequired)
            {
                // The func's return value is discarded on both paths, so callers of this overload
                // cannot get a result back.
                IdleEventHandler.Instance.DoOnNextIdle(() => func(control));
            }
            else
            {
                func(control);
            }
        }

        public static void InvokeEx<T_Control>(
            this T_Control control,
            Action<T_Control> func)
            where T_Control : Control
        {
            // Returning c only satisfies the Func signature; the core overload drops it.
            control.InvokeEx<T_Control, T_Control>((c) =>
            {
                func(c);
                return c;
            });
        }

        public static void InvokeEx<T_Control>(
            this T_Control control,
            Action action)
            where T_Control : Control
        {
            control.InvokeEx<T_Control>(c => action());
        }
    }
}

/*
 * Filters typing in a phone-number EditText: only one leading '+' is allowed, and Enter in the
 * main activity drops focus and hides the keyboard. The constructor hooks both handlers, and the
 * caller sets Activity and, for the Enter path, ParentLayout afterwards. oldNumber holds the last
 * accepted text, so the '+' rule can tell whether a plus already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using Belvarel.Droid.Activities;
using Belvarel.Droid.Controls;

namespace Belvarel.Droid.Events
{
    public class PhoneFormatter
    {
        private EditText phoneNumber;
        private string oldNumber;
        public ViewGroup ParentLayout { get; set; }
        public Android.App.Activity Activity { get; set; }
        
        public PhoneFormatter(EditText phoneNumber)
        {
            this.phoneNumber = phoneNumber;
            this.oldNumber = string.Empty;

            this.phoneNumber.TextChanged += PhoneNumber_TextChanged;
            this.phoneNumber.KeyPress += PhoneNumber_KeyPress;
        }

        public void HideKeyboard()
        {
            // Needs Activity set and a view holding focus, since CurrentFocus supplies the window
            // token.
            InputMethodManager inputMethodManager = (InputMethodManager)Activity.GetSystemService(Context.InputMethodService);
            inputMethodManager.HideSoftInputFromWindow(Activity.CurrentFocus.WindowToken, HideSoftInputFlags.None);
        }

        private void PhoneNumber_KeyPress(object sender, Android.Views.View.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Android.Views.Keycode.Enter && Activity is MainActivity)
                {
                    (sender as EditText).ClearFocus();

                    if (ParentLayout != null)
                    {
                        ParentLayout.RequestFocus();
                        HideKeyboard();
                    }

                }

                // Left unhandled so the key still gets its default processing after the focus
                // change; any exception goes to the shared view-model handler.
                e.Handled = false;
            }
            catch (Exception ex)
            {
                BelvarelBaseViewModel.StaticExceptionHandler(ex);
            }
        }

        private void PhoneNumber_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Runs only when characters were added and the text differs from the last accepted
            // one; rewriting Text below shrinks it, so the nested call this triggers is skipped.
            if (e.AfterCount > e.BeforeCount && (!oldNumber.Equals(e.Text.ToString())))
            {
                int cursorPosition = this.phoneNumber.SelectionStart;

                List<char> charsFromText = e.Text.ToList();
                if(cursorPosition - 1 > charsFromText.Count)
                    return;

                // cursorPosition - 1 is the index of the character just typed; the method returns
                // early when that index is negative or greater than the character count.
                if (cursorPosition - 1 < 0)
                    return;

                char c = charsFromText[cursorPosition - 1];
                if (c == '+')
                {
                    // A plus survives only as the first character with none before it: typing '+'
                    // after "12" gives cursor 3, so it is removed and the cursor moves back to 2.
                    if (cursorPosition > 1 || oldNumber.Contains("+"))
                    {
                        this.phoneNumber.Text = this.phoneNumber.Text.Remove(cursorPosition - 1, 1);
                        this.phoneNumber.SetSelection(cursorPosition - 1);

                        this.oldNumber = this.phoneNumber.Text;
                        return;
                    }
                    else
                    {
                        this.oldNumber = this.phoneNumber.Text;
                    }
                }

                // Digits are accepted as typed; any other character leaves oldNumber as it was.
                if (c >= '0' && c <= '9')
                {
                    this.oldNumber = this.phoneNumber.Text;
                }
            }
        }

    }
}

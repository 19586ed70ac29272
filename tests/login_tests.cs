/*
 * Exercises the login window and the password change through their handlers; open_login runs
 * sercty's Load before it fills in the name and password. The default account opens the main
 * window, which creates record.csv and log.bin, while a wrong password leaves only a notice. The
 * change test shows that a new password holds after a fresh login start and that the old one stops
 * working.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace datalogger.Tests
{
    /// <summary>
    /// The login window and the password change.
    /// </summary>
    public class login_tests : in_work_dir
    {
        static sercty open_login(string name, string password)
        {
            sercty login = new sercty();
            ui.raise(login, "sercty_Load");
            ui.get<TextBox>(login, "textBox_name").Text = name;
            ui.get<TextBox>(login, "textBox_psw").Text = password;
            return login;
        }

        [Fact]
        public void the_default_user_logs_in_and_the_main_window_opens()
        {
            sercty login = open_login("tempsir", "123456");
            Assert.Equal("Username:", ui.get<Label>(login, "label_name").Text);
            try
            {
                ui.answering_dialogs(() => ui.raise(login, "button1_Click"));
            }
            catch (ObjectDisposedException)
            {
                // December: the expiry check closed the main window as it opened.
            }
            // The main form keeps the password it was opened with.
            Assert.Equal("123456", main_form.open_sercty);
            Assert.True(File.Exists("record.csv"));
            Assert.True(File.Exists("log.bin"));
        }

        [Fact]
        public void a_wrong_password_is_refused_with_the_notice()
        {
            // lang.bin holding "cn" makes the login window use Chinese texts.
            File.WriteAllText("lang.bin", "cn");
            sercty login = open_login("tempsir", "654321");
            Assert.Equal("用户名:", ui.get<Label>(login, "label_name").Text);
            ui.raise(login, "button1_Click");
            Assert.Equal("通知:用户名或密码错误!", ui.get<Label>(login, "label_notice").Text);
            // With no record.csv, the main window never loaded.
            Assert.False(File.Exists("record.csv"));
        }

        [Fact]
        public void after_a_change_the_new_password_is_accepted()
        {
            open_login("", "");
            // A second start reads log.bin back
            open_login("", "");
            Assert.True(sercty.check("tempsir", "123456"));
            passwordchange change = new passwordchange();
            ui.raise(change, "passwordchange_Load");
            ui.get<TextBox>(change, "textBox_name").Text = "tempsir";
            // A wrong old password is refused, and the flag for starting the main window stays
            // false.
            ui.get<TextBox>(change, "textBox_old").Text = "000000";
            ui.get<TextBox>(change, "textBox_new").Text = "secret7";
            ui.raise(change, "button_yes_Click");
            Assert.Equal("Notice: Wrong user name or password!", ui.get<Label>(change, "label_notice").Text);
            Assert.False(sercty.start_main_form);

            // With the right old password the change succeeds and the flag is set.
            ui.get<TextBox>(change, "textBox_old").Text = "123456";
            ui.raise(change, "button_yes_Click");
            Assert.True(sercty.start_main_form);

            // A new login start reloads the stored password, so only the new one passes check.
            open_login("", "");
            Assert.True(sercty.check("tempsir", "secret7"));
            Assert.False(sercty.check("tempsir", "secret8"));
            Assert.False(sercty.check("tempsir", "123456"));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using velvolio.entity;

namespace velvolio.page
{
    public partial class userService : Form
    {
        private static userService instance;

        public static userService GetUserSv()
        {
            if (instance == null || instance.IsDisposed)
            {
                instance = new userService();
            }
            return instance;
        }

        public userService()
        {
            InitializeComponent();
        }
    }
}

/*
 * Checks that Principal reopens at the position and size it had when it was closed.
 */
using System;
using System.Drawing;
using System.IO;
using OgamePlayerManager;
using Xunit;

namespace OgamePlayer.Tests
{
    public class PrincipalTests
    {
        [Fact]
        public void AbreDondeYComoSeCerro()
        {
            // Removes the saved settings so that the first window starts without them.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuracion.xml"));
            using (var primera = new Principal())
            {
                primera.Show();
                primera.Location = new Point(30, 40);
                primera.Size = new Size(500, 400);
                // Closing raises FormClosing, which saves the settings. Show on the second window
                // raises Load, which reads them back.
                primera.Close();
            }

            using (var segunda = new Principal())
            {
                segunda.Show();
                Assert.Equal(new Point(30, 40), segunda.Location);
                Assert.Equal(new Size(500, 400), segunda.Size);
                segunda.Close();
            }
        }
    }
}

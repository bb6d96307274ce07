using System.IO;
using Mitanor.MelnoRen.SettingsObjects;
using Mitanor.MelnoRen.ToolBox;
using Xunit;

namespace Mitanor.Tests.Designer
{
    public class LoginTests
    {
        // The loading window's login with a profile file: the file is read back as frmLoading reads
        // it, the login looked up and the password checked by the profile, then saved and read again.
        [Fact]
        public void ProfileFileAcceptsOnlyTheProfilesPassword()
        {
            ProfileManager users = new ProfileManager(true);
            users.AdministratorProfile.CryptPassword("s3cret");
            string file = Path.GetTempFileName();
            try
            {
                SerializationTools.SerializeProfileManager(users, file);
                ProfileManager loaded = SerializationTools.DeserializeProfileManager(file);

                Profile admin = loaded.GetProfileByLogin(users.AdministratorProfile.Login);
                Assert.True(admin.isPasswordValid("s3cret"));
                Assert.False(admin.isPasswordValid("S3cret"));
                Assert.False(admin.isPasswordValid(string.Empty));

                // frmLoading saves the profiles back over the file it has just read.
                SerializationTools.SerializeProfileManager(loaded, file);
                Assert.True(SerializationTools.DeserializeProfileManager(file).GetProfileByLogin(admin.Login).isPasswordValid("s3cret"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}

// Stand-in for the CMS site's member sign-in: it signs in to the site given as the program's first argument.
namespace CMS_Tool
{
    static class SignIn
    {
        public static void Login(string site)
        {
            comClass.Domain = site;
            comClass.Login = true;
        }
    }
}

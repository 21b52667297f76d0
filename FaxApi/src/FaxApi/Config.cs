/*
 * Holds the fax service credentials as process-wide static values, which Fax.Send reads before
 * each upload. Setters throw on null or empty input, and getters return null until a value is
 * assigned.
 */
using System;

namespace FaxApi
{
    public static class Config
    {
        static string username, password;
        public static string Username
        {
            get => username;
            set
            {
                if (string.IsNullOrEmpty(value)) 
                {
                    throw new Exception("Username is not set.");
                }

                username = value;
            }
        }
        public static string ApiPassword
        {
            get => password;
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    throw new Exception("Password is not set.");
                }

                password = value;
            }
        }


    }
}

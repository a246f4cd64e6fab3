/*
 * Returns the token string of the first ApplicationToken whose Name equals appName, and rethrows
 * any failure as a plain Exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValviNor.Core.Auth.Dtos;

namespace ValviNor.UI.Helpers
{
    public static class ApplicationTokenHandler
    {
        public static string Handle(List<ApplicationToken> tokens, string appName)
        {
            var message = "Fault on application token handler";
            try
            {
                var token = tokens.Where(t => t.Name == appName).FirstOrDefault();

                return token.Token;
            }
            catch (Exception ex)
            {
                // With no match, token is null, so reading Token fails and lands here; the new
                // message joins the caught message, the fixed text and any inner message with
                // newlines.
                string errorMessage = ex.InnerException != null
                    ? ex.Message + "\n" + message + "\n" + ex.InnerException.Message
                    : ex.Message + "\n" + message;
                throw new Exception(errorMessage);
            }
        }
    }
}

// Stand-in for the Dalsavik server: accounts, version check, login (password, token, external
// network), logout and disconnect, account creation and password changes, presence.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Dalsavik.Protobuf.Protocol;
using Cause = Dalsavik.Protobuf.Protocol.LoginFailedError.Types.LoginFailedCause;

namespace Dalsavik.Server
{
    internal sealed partial class Server
    {
        private readonly Dictionary<Guid, Account> m_accounts = new Dictionary<Guid, Account>();
        private readonly Dictionary<Guid, Account> m_tokens = new Dictionary<Guid, Account>();

        /// <summary>The only protocol version the version check lets through; null lets any through.</summary>
        public string ProtocolVersion { get; set; }

        /// <summary>
        /// Reads the accounts file: login;password;nickname;first name;last name;activated (yes/no);
        /// and, if any, the logins of the user's contacts, separated by commas.
        /// </summary>
        private void LoadAccounts(string file)
        {
            List<string[]> lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split(';')).ToList();
            foreach (string[] fields in lines)
            {
                NewAccount(fields[0], Hash(fields[1]), fields[2], fields[3], fields[4]).Activated = fields[5].Trim() == "yes";
            }
            foreach (string[] fields in lines.Where(f => f.Length > 6))
            {
                foreach (string contact in fields[6].Split(',').Where(l => l.Trim().Length > 0))
                {
                    Link(FindByLogin(fields[0]), FindByLogin(contact.Trim()), DefaultGroup);
                    Link(FindByLogin(contact.Trim()), FindByLogin(fields[0]), DefaultGroup);
                }
            }
        }

        private Account NewAccount(string login, byte[] password, string nickname, string firstname, string lastname)
        {
            Account account = new Account
            {
                Login = login,
                Password = password,
                Profile = Profile.CreateBuilder().SetVersion(1).SetNickname(nickname).SetFirstname(firstname).SetLastname(lastname)
                    .AddEmails(Email.CreateBuilder().SetEmail_(login).SetValidated(true).SetIsDefault(true).Build()).Build()
            };
            account.Profile = Copy(account.Profile).Build();
            m_accounts.Add(account.Id, account);
            return account;
        }

        private static byte[] Hash(string password)
        {
            using (SHA1 sha = SHA1.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(password.Trim(' ')));
            }
        }

        private Account FindByLogin(string login)
        {
            return m_accounts.Values.FirstOrDefault(a => string.Equals(a.Login, login, StringComparison.OrdinalIgnoreCase));
        }

        private Account Find(Guid id)
        {
            Account account;
            if (!m_accounts.TryGetValue(id, out account))
            {
                throw NotFound("no user " + id);
            }
            return account;
        }

        private void RegisterSessions()
        {
            On(DalsavikRequest.CheckVersionRequest, DalsavikResponse.VersionCheckedResponse, (c, r) =>
            {
                if (ProtocolVersion != null && c.ProtocolVersion != ProtocolVersion)
                {
                    throw Refuse(DalsavikResponse.BadProtocolVersionErrorResponse, BadProtocolVersionError.CreateBuilder().Build());
                }
                return VersionCheckedResponse.CreateBuilder().SetSessionManagerPublicAddress(((IPEndPoint)m_listener.LocalEndpoint).Address.ToString()).Build();
            }, true);

            On(DalsavikRequest.LoginRequest, DalsavikResponse.LoggedInResponse, (c, r) =>
            {
                Account account = FindByLogin(r.Login);
                if (account == null || !account.Password.SequenceEqual(r.Password.ToByteArray()))
                {
                    throw LoginFailed(Cause.AUTHENTICATION_FAILED);
                }
                if (!account.Activated)
                {
                    throw LoginFailed(Cause.NOT_ACTIVATED_ACCOUNT);
                }
                return LogIn(c, account, Guid.NewGuid());
            }, true);

            On(DalsavikRequest.LoginWithTokenRequest, DalsavikResponse.LoggedInResponse, (c, r) =>
            {
                Account account;
                if (!m_tokens.TryGetValue(ToGuid(r.Token), out account))
                {
                    throw LoginFailed(Cause.INVALID_TOKEN);
                }
                return LogIn(c, account, ToGuid(r.Token));
            }, true);

            // Sign-in through a social network: the network's own check can't be had here, so its
            // user is taken as signed in, with an account of its own made at first sign-in.
            On(DalsavikRequest.ExternalLoginRequest, DalsavikResponse.LoggedInResponse, (c, r) =>
            {
                string login = r.ExternalNetwork.ToString().ToLowerInvariant() + "@external.test";
                Account account = FindByLogin(login) ?? NewAccount(login, new byte[0], r.ExternalNetwork.ToString(), r.ExternalNetwork.ToString(), "User");
                account.Network = r.ExternalNetwork;
                return LogIn(c, account, Guid.NewGuid());
            }, true);

            On(DalsavikRequest.LogoutRequest, (c, r) =>
            {
                m_tokens.Remove(c.Token);
                EndSession(c);
            });
            On(DalsavikRequest.DisconnectRequest, (c, r) => EndSession(c));

            On(DalsavikRequest.RegisterUserRequest, (c, r) =>
            {
                if (FindByLogin(r.Mail) != null)
                {
                    throw Refuse(DalsavikResponse.InvalidEmailErrorResponse, InvalidEmailError.CreateBuilder().SetMessage("mail already used").Build());
                }
                Account account = NewAccount(r.Mail, r.Password.ToByteArray(), r.Nickname, r.Firstname, r.Lastname);
                account.Profile = Copy(account.Profile).SetCountry(r.Country).SetCity(r.City).SetCompany(r.Company).SetJobTitle(r.JobTitle).Build();
                Registered(account);
            }, true);
            On(DalsavikRequest.CheckMailAvailabilityRequest, DalsavikResponse.CheckMailAvailabilityResponse, (c, r) =>
                CheckMailAvailabilityResponse.CreateBuilder().SetMailAvailable(FindByLogin(r.Mail) == null).Build(), true);
            // No mail goes out from here: asking for one is all there is to do.
            On(DalsavikRequest.ResetPasswordRequest, (c, r) => { }, true);
            On(DalsavikRequest.ResendCreationMailRequest, (c, r) => { }, true);
            On(DalsavikRequest.ChangePasswordRequest, (c, r) =>
            {
                if (!c.User.Password.SequenceEqual(r.OldPassword.ToByteArray()))
                {
                    throw Refuse(DalsavikResponse.NotAuthorizedErrorResponse, NotAuthorizedError.CreateBuilder().SetMessage("wrong password").Build());
                }
                c.User.Password = r.Password.ToByteArray();
            });

            On(DalsavikRequest.UpdatePresenceRequest, (c, r) => SetPresence(c.User, r.PresenceStatus, c));
            OnNotice(DalsavikPushDown.KeepAlivePushDown, (c, p) => { });
        }

        private static Refusal LoginFailed(Cause cause)
        {
            return Refuse(DalsavikResponse.LoginFailedError, LoginFailedError.CreateBuilder().SetCause(cause).Build());
        }

        private LoggedInResponse LogIn(Connection connection, Account account, Guid token)
        {
            if (connection.User != account)
            {
                EndSession(connection);
                account.Sessions.Add(connection);
            }
            connection.User = account;
            connection.Token = token;
            m_tokens[token] = account;
            LoggedInResponse response = LoggedInResponse.CreateBuilder().SetLogin(account.Login).SetUserId(Bytes(account.Id))
                .SetSessionId(Bytes(token)).SetServerTimestamp(Now()).SetNetwork(account.Network).SetFirstLogin(account.FirstLogin).Build();
            account.FirstLogin = false;
            return response;
        }

        /// <summary>Ends the session on a connection; a user with no session left goes offline.</summary>
        private void EndSession(Connection connection)
        {
            Account account = connection.User;
            if (account == null)
            {
                return;
            }
            connection.User = null;
            account.Sessions.Remove(connection);
            if (account.Sessions.Count == 0)
            {
                SetPresence(account, PresenceStatus.OFFLINE, null);
            }
        }

        private void SetPresence(Account account, PresenceStatus presence, Connection from)
        {
            bool seen = Visible(account) != (presence == PresenceStatus.HIDDEN ? PresenceStatus.OFFLINE : presence);
            account.Presence = presence;
            account.PresenceTime = Now();
            Push(SessionsOf(account, from), DalsavikPushUp.OwnPresenceUpdatedPushUp,
                OwnPresenceUpdatedPushUp.CreateBuilder().SetTimestamp(account.PresenceTime).SetPresenceStatus(presence).Build());
            if (seen)
            {
                PresenceUpdatedPushUp push = PresenceUpdatedPushUp.CreateBuilder().SetTimestamp(account.PresenceTime)
                    .SetUserId(Bytes(account.Id)).SetPresenceStatus(Visible(account)).Build();
                Push(ContactsOf(account).SelectMany(a => a.Sessions), DalsavikPushUp.PresenceUpdatedPushUp, push);
            }
        }

        /// <summary>The presence others see: a hidden user shows as offline.</summary>
        private static PresenceStatus Visible(Account account)
        {
            return account.Presence == PresenceStatus.HIDDEN ? PresenceStatus.OFFLINE : account.Presence;
        }

        /// <summary>The users this one has as accepted contacts.</summary>
        private IEnumerable<Account> ContactsOf(Account account)
        {
            return account.Contacts.Keys.Where(account.IsContact).Select(id => m_accounts[id]);
        }
    }
}

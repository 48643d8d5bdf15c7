/*
 * Describes one user level by name, user id, numeric level and text id; two instances are equal
 * when all four fields match.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User
{
    /// <summary>
    /// Information about the users
    /// </summary>
    public class UserLevel : IEquatable<UserLevel>
    {
        /// <summary>
        /// Name of this user level
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Id of the user
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Level of this user level
        /// </summary>
        public byte Level { get; set; }

        public string TextId { get; }

        public UserLevel(byte level, string textId = "")
        {
            // UserId starts equal to the level until it is set separately; for example, level 3
            // gives UserId 3.
            Level = level;
            TextId = textId;
            UserId = level;
        }

        public bool Equals(UserLevel other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (ReferenceEquals(this, other)) return true;
            return Level == other.Level
                   && Name == other.Name
                   && TextId == other.TextId
                   && UserId == other.UserId;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means a derived instance never equals a base instance through
            // this overload.
            if (obj.GetType() != GetType()) return false;
            return Equals((UserLevel) obj);
        }

        public override int GetHashCode()
        {
            // The hash uses only Level, which stays consistent with Equals because equal instances
            // share a Level. Level is settable, though, so changing it while the instance is a
            // dictionary key or set member moves its hash and breaks lookup.
            return Level.GetHashCode();
        }

        public static bool operator ==(UserLevel a, UserLevel b)
        {
            // Uses the static object.Equals, which handles null on either side before calling the
            // override, so two nulls compare equal.
            return Equals(a, b);
        }

        public static bool operator !=(UserLevel a, UserLevel b)
        {
            return !(a == b);
        }
    }
}

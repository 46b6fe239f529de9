#pragma warning disable 1591, 0612, 3001
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Dalsavik.Protobuf.Protocol {
  
  /// <summary>
  /// Generated protocol enums: the numeric values are wire codes shared with the server, so never
  /// renumber or reuse them.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum FavoriteType {
    CONTACT = 1,
    GROUP = 2,
  }
  
  /// <summary>
  /// Starts at 1; a zero value has no name here.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum ParticipantStatus {
    ON_AIR = 1,
    LATER = 2,
    DECLINE = 3,
    LEFT = 4,
  }
  
  /// <summary>
  /// OFFLINE is 0, so it is the default when the field is absent.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum PresenceStatus {
    OFFLINE = 0,
    AVAILABLE = 1,
    BUSY = 2,
    AWAY = 3,
    HIDDEN = 4,
  }
  
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum ShortProfileType {
    DALSAVIK_SHORT_PROFILE = 1,
    EXTERNAL_SHORT_PROFILE = 2,
    DEMO_SHORT_PROFILE = 3,
  }
  
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum ConferenceType {
    STANDARD = 1,
    SCHEDULED = 2,
    DEMO = 3,
    MEET_NOW = 4,
  }
  
  /// <summary>
  /// PSTN_QUALITY is 0 and lowest; higher numbers mean better quality.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum ConferenceQualityIndicator {
    PSTN_QUALITY = 0,
    ULTRA_LOW = 1,
    LOW = 2,
    MEDIUM = 3,
    HIGH = 4,
    ULTRA_HIGH = 5,
  }
  
  /// <summary>
  /// WINDOWS is 0 and so is the default device.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum DeviceType {
    WINDOWS = 0,
    IPHONE = 1,
    ANDROID = 2,
    PSTN = 3,
    MAC = 4,
    WEB = 5,
  }
  
  /// <summary>
  /// DEFAULT is 0; the values are not in any order of meaning.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum GroupType {
    DEFAULT = 0,
    RECEIVED = 1,
    REQUESTED_IN_APP = 2,
    REQUESTED_BY_MAIL = 3,
    DELETED = 4,
    USER = 5,
    REQUESTED_BY_SOCIAL_NETWORK = 6,
  }
  
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum EndedConferenceActivityStatus {
    ATTENDED = 0,
    MISSED = 1,
    CANCELLED = 2,
  }
  
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum ExternalNetwork {
    DALSAVIK = 0,
    ADDRESS_BOOK = 1,
    FACEBOOK = 2,
    GOOGLE = 3,
    LINKEDIN = 4,
    TWITTER = 5,
    YAHOO = 6,
    LIVE = 7,
  }
  
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum ScheduledMeetParticipantStatus {
    NEEDS_ACTION = 0,
    ACCEPTED = 1,
    DECLINED = 2,
    TENTATIVE = 3,
    DELEGATED = 4,
  }
  
  /// <summary>
  /// The numbering has gaps (11, 21, 101, 201), so a range check on these values would be wrong;
  /// test each name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum MeetingEventType {
    CONFERENCE_STARTED = 1,
    USER_CONFERENCE_JOIN = 2,
    USER_CONFERENCE_LEFT = 3,
    CONFERENCE_ATTENDED = 4,
    CONFERENCE_MISSED = 5,
    CONFERENCE_CANCELED = 6,
    SCHEDULED_MEET_CREATED = 7,
    SCHEDULED_MEET_UPDATED = 8,
    SCHEDULED_MEET_CANCELLED = 9,
    MESSAGE_SENT = 11,
    MESSAGE_RECEIVED = 12,
    USER_MEETING_JOIN = 21,
    MEETING_CREATED = 101,
    NEW_CONTACT = 201,
  }
  
  /// <summary>
  /// The BUNDLE values group several events of the kind they name.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum EventType {
    INCOMING_CONTACT_INVITATION = 1,
    OUTGOING_CONTACT_INVITATION = 2,
    ACCEPTED_CONTACT_INVITATION = 3,
    SUGGESTED_CONTACT = 4,
    LIVE_CONFERENCE = 5,
    MISSED_CONFERENCE = 6,
    SCHEDULED_CONFERENCE = 7,
    SCHEDULED_CONFERENCE_BUNDLE = 8,
    SUGGESTED_CONTACT_BUNDLE = 9,
    MISSED_CONFERENCE_BUNDLE = 10,
    OUTGOING_EXTERNAL_CONTACT_INVITATION = 11,
  }
  
  /// <summary>
  /// ALL is 0 and covers every counter; the others are single categories.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCode("ProtoGen", "2.4.1.473")]
  internal enum BadgeCounterType {
    ALL = 0,
    LIVE_CONF = 1,
    MISSED_CONF = 2,
    INVITATION = 3,
    MEETING = 4,
    SCHEDULE = 5,
  }
}
#endregion Designer generated code

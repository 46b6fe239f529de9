/*
 * Registers AutoMapper conversions for login data: the logged-in response becomes a LoginResult,
 * and external authentication parameters become NetworkParam name/value pairs.
 */
using AutoMapper;
using Dalsavik.IM.Model.Notifications;
using Dalsavik.IM.Model.Results;
using Dalsavik.Protobuf.Protocol;
using ExternalAuthenticationRequiredPushUp=Dalsavik.Protobuf.Protocol.ExternalAuthenticationRequiredPushUp;
using Profile = AutoMapper.Profile;

namespace Dalsavik.IM.Model.Mappers
{
	internal class LoginMapper : Profile
	{
		public LoginMapper() {

			// Protocol fields are renamed to result names, for example SessionId becomes
			// SessionToken and FirstLogin becomes AccountCreated; the parameter list maps
			// element-wise into ApplicationParams.
			CreateMap<LoggedInResponse, LoginResult>()
				.ForMember(m => m.UserID, d => d.MapFrom(src => src.UserId))
				.ForMember(m => m.SessionToken, d => d.MapFrom(src => src.SessionId))
				.ForMember(m => m.AccountCreated, d => d.MapFrom(src => src.FirstLogin))
				.ForMember(m => m.ApplicationParams, d => d.MapFrom(src => src.ApplicationParamsList))
                .ForMember(m => m.Network, d => d.MapFrom(src => src.Network));

			// Each parameter's Key becomes the Name, and its Value is copied unchanged.
			CreateMap<ExternalAuthenticationRequiredPushUp.Types.Param, NetworkParam>()
				.ForMember(m => m.Name, d => d.MapFrom(src => src.Key))
				.ForMember(m => m.Value, d => d.MapFrom(src => src.Value));
		}
	}
}

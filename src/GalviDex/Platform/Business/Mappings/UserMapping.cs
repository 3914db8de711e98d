/*
 * Registers an AutoMapper profile with two maps from AppUser, one to UserToRoleItemModel and one
 * to UserItemModel, each copying the signed display name, the plain name and the user identifier.
 */
using AutoMapper;
using GalviDex.Platform.WTEntities;
using LanriNor.Models;

namespace GalviDex.Platform.Business.Mappings
{
    public class UserMapping : Profile
    {
        public UserMapping()
        {
            CreateMap<AppUser, UserToRoleItemModel>()
            .ForMember(
                    x => x.NameWithSign,
                    y => y.MapFrom(source => source.NameWithSign))
            .ForMember(
                    x => x.Name,
                    y => y.MapFrom(source => source.Name))
            .ForMember(
                    x => x.AppUserId,
                    y => y.MapFrom(source => source.AppUserId));

            // Each map stands on its own, so a binding added to one destination type is not
            // inherited by the other.
            CreateMap<AppUser, UserItemModel>()
                .ForMember(
                    x => x.NameWithSign,
                    y => y.MapFrom(source => source.NameWithSign))
                .ForMember(
                    x => x.Name,
                    y => y.MapFrom(source => source.Name))
                .ForMember(
                    x => x.AppUserId,
                    y => y.MapFrom(source => source.AppUserId));
        }
    }
}

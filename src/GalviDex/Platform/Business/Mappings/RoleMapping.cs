/*
 * Registers an AutoMapper profile that maps an AppUserRole to a RoleItemModel, copying the role
 * and its identifier across by explicit member bindings.
 */
using AutoMapper;
using GalviDex.Platform.WTEntities;
using LanriNor.Models;

namespace GalviDex.Platform.Business.Mappings
{
    public class RoleMapping : Profile
    {
        public RoleMapping()
        {
            // Destination members not named here are still filled by AutoMapper's same-name
            // convention.
            CreateMap<AppUserRole, RoleItemModel>()
            .ForMember(
                    x => x.UserRole,
                    y => y.MapFrom(source => source.UserRole))
             .ForMember(
                    x => x.UserRoleId,
                    y => y.MapFrom(source => source.UserRoleId));
        }
    }
}

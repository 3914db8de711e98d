using AutoMapper;
using GalviDex.Platform.WTEntities;
using LanriNor.Models;

namespace GalviDex.Platform.Business.Mappings
{
    public class RoleMapping : Profile
    {
        protected override void Configure()
        {
            Mapper.CreateMap<AppUserRole, RoleItemModel>()
            .ForMember(
                    x => x.UserRole,
                    y => y.MapFrom(source => source.UserRole))
             .ForMember(
                    x => x.UserRoleId,
                    y => y.MapFrom(source => source.UserRoleId));
        }
    }
}

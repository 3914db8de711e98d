/*
 * Maps an action part to an account balance part model, which is used here for one direction only.
 */
using System.ServiceModel;
using AutoMapper;
using GalviDex.Platform.WTEntities;

namespace GalviDex.Platform.Business.Mappings
{
    public class ActionPartMapping : Profile
    {
        protected override void Configure()
        {
            // UClass and UNr are mapped explicitly. Other members with matching names are left to
            // AutoMapper's name convention. The filter text, table items and messages are ignored,
            // so they keep the model's own values.
            Mapper.CreateMap<GalviDex.Platform.WTEntities.ActionPart, LanriNor.Models.AccountBalancePartModel>()
                    .ForMember(o => o.FilterText, y => y.Ignore())
                    .ForMember(o => o.TableItems, y => y.Ignore())
                    .ForMember(o => o.UClass, y => y.MapFrom(source => source.UClass))
                    .ForMember(o => o.UNr, y => y.MapFrom(source => source.UNr))
                .ForMember(o => o.ExMessages, y => y.Ignore());
        }
    }
}

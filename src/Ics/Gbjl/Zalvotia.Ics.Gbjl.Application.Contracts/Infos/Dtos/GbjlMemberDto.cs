/*
 * Member output shape that nests the member's project, section, department and job, each as an Id
 * and Name pair.
 */
namespace Zalvotia.Ics.Gbjl.Infos.Dtos;

public record GbjlMemberDto(Guid Id, string Name, GbjlProjectDto Project, GbjlSectionDto Section, GbjlDepartmentDto Department, GbjlJobDto Job);
public record GbjlProjectDto(Guid Id, string Name);
public record GbjlSectionDto(Guid Id, string Name);
public record GbjlJobDto(Guid Id, string Name);

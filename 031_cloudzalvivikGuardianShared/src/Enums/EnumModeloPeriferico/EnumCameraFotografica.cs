/*
 * Lists the camera and capture-board models, each with a fixed int value, a display label and a
 * nomenclature key attached through TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	/// <summary>
	/// The values are spread out. FlexWatch is 4119, while every other member lies between 303388
	/// (CameraGeoVisionHQ01) and 313621 (GeoVisionRBL). Declaration order also differs from numeric
	/// order, so code should match on the member or its number, never on its position.
	/// </summary>
	public enum EnumCameraFotografica
	{
		[Description("Câmera Genérica")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_CAMERAGENERICA)]
		CameraGenerica = 310333,

		[Description("Câmera IP Geo Vision LC01")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_CAMERAGEOVISIONLC01)]
		CameraGeoVisionLC01 = 309033,

		[Description("Servidor de Imagem / Câmera IP Geo Vision HQ01")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_CAMERAGEOVISIONHQ01)]
		CameraGeoVisionHQ01 = 303388,

		[Description("Câmera IP Pumatronix")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_CAMERAPUMATRONIX)]
		CameraPumatronix = 304801,

		[Description("Câmera Bosch")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_CAMERABOSCH)]
		CameraBosch = 303390,

		[Description("Flex Watch")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_FLEXWATCH)]
		FlexWatch = 4119,

		[Description("Hikvision")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_HIKVISION)]
		Hikvision = 313300,

		[Description("Intelbras")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_INTELBRAS)]
		Intelbras = 312630,
		
		/// <summary>
		/// This member is still selectable. Its discontinued status appears only in the Description
		/// text, so nothing in the enum itself prevents it from being chosen.
		/// </summary>
		[Description("Placa de Captura Geo Vision(Descontinuado)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_PLACAGEOVISION)]
        PlacaCapturaGeoVision = 303462,

		[Description("Geo Vision RBL")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_GEOVISIONRBL)]
        GeoVisionRBL = 313621,

		[Description("AxisP1343")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCAMERAFOTOGRAFICA_ITEM_AXISP1343)]
		AxisP1343 = 306400

	}
}

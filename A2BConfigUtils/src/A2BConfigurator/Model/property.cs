/*
 * Reads and writes a FlatBuffers table for one property record. The record holds names, a
 * description, a category, family and feature numbers, a type, a current value as text, integer
 * bounds and a list of string values. Reading wraps a position in a ByteBuffer, and each getter
 * looks up its field through the table's vtable on every call, returning a default when the field
 * is absent. Writing follows the builder order: finish the strings and the list vector first, then
 * call Startproperty, the Add methods and Endproperty, or do all of it in one Createproperty call.
 */
namespace A2BConfigurator.Model
{
	using global::System;
	using global::Google.FlatBuffers;

	/// <summary>
	/// A struct view over the buffer. Getters read from the buffer when called, so the buffer must
	/// stay unchanged while the view is in use.
	/// </summary>
	public struct property : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static property GetRootAsproperty(ByteBuffer _bb) { return GetRootAsproperty(_bb, default(property)); }
		/// <summary>
		/// The first four bytes at Position hold an offset relative to Position, and adding
		/// Position gives the table's absolute start; for example, Position 0 and a stored offset
		/// of 12 put the table at 12. Because property is a struct, obj is a copy, so callers must
		/// use the returned value.
		/// </summary>
		public static property GetRootAsproperty(ByteBuffer _bb, property obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public property __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// The vtable offset is 4 plus 2 times the field's slot, so 4 is slot 0 and 24 is slot 10.
		/// A zero result means the field was never written, and string getters then return null.
		/// </summary>
		public string SExportName { get { int o = __p.__offset(4); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
		public ArraySegment<byte>? GetSExportNameBytes() { return __p.__vector_as_arraysegment(4); }
		public byte[] GetSExportNameArray() { return __p.__vector_as_array<byte>(4); }
		public string SDisplayName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
		public ArraySegment<byte>? GetSDisplayNameBytes() { return __p.__vector_as_arraysegment(6); }
		public byte[] GetSDisplayNameArray() { return __p.__vector_as_array<byte>(6); }
		public string SDescription { get { int o = __p.__offset(8); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
		public ArraySegment<byte>? GetSDescriptionBytes() { return __p.__vector_as_arraysegment(8); }
		public byte[] GetSDescriptionArray() { return __p.__vector_as_array<byte>(8); }
		public string SCategory { get { int o = __p.__offset(10); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
		public ArraySegment<byte>? GetSCategoryBytes() { return __p.__vector_as_arraysegment(10); }
		public byte[] GetSCategoryArray() { return __p.__vector_as_array<byte>(10); }
		/// <summary>
		/// An absent int field reads as 0, the same value the Add methods treat as their default,
		/// so a stored 0 and a missing field look the same.
		/// </summary>
		public int NFamily { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int NFeature { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		/// <summary>
		/// The stored int is cast to type without a range check, so an unknown number comes back as
		/// a type value with no named member.
		/// </summary>
		public type EPropType { get { int o = __p.__offset(16); return o != 0 ? (type)__p.bb.GetInt(o + __p.bb_pos) : type.integer; } }
		public string SCurrentValue { get { int o = __p.__offset(18); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
		public ArraySegment<byte>? GetSCurrentValueBytes() { return __p.__vector_as_arraysegment(18); }
		public byte[] GetSCurrentValueArray() { return __p.__vector_as_array<byte>(18); }
		public int NIntMax { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int NIntMin { get { int o = __p.__offset(22); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		/// <summary>
		/// Each element is a 4-byte offset, so item j sits at the vector start plus j*4; for
		/// example, j = 2 reads 8 bytes in. j is not checked against AsListValuesLength, so callers
		/// must keep it below that count.
		/// </summary>
		public string AsListValues(int j) { int o = __p.__offset(24); return o != 0 ? __p.__string(__p.__vector(o) + j * 4) : null; }
		public int AsListValuesLength { get { int o = __p.__offset(24); return o != 0 ? __p.__vector_len(o) : 0; } }

		/// <summary>
		/// Every string and vector offset passed here must already be finished in the same builder,
		/// because nested objects cannot be started once StartTable runs.
		/// </summary>
		public static Offset<property> Createproperty(FlatBufferBuilder builder,
			StringOffset sExportNameOffset = default(StringOffset),
			StringOffset sDisplayNameOffset = default(StringOffset),
			StringOffset sDescriptionOffset = default(StringOffset),
			StringOffset sCategoryOffset = default(StringOffset),
			int nFamily = 0,
			int nFeature = 0,
			type ePropType = type.integer,
			StringOffset sCurrentValueOffset = default(StringOffset),
			int nIntMax = 0,
			int nIntMin = 0,
			VectorOffset asListValuesOffset = default(VectorOffset)) {
			// Fields are added from slot 10 down to slot 0. Each Add names its own slot, so the
			// order changes only the byte layout, not what the getters find.
			builder.StartTable(11);
			property.AddAsListValues(builder, asListValuesOffset);
			property.AddNIntMin(builder, nIntMin);
			property.AddNIntMax(builder, nIntMax);
			property.AddSCurrentValue(builder, sCurrentValueOffset);
			property.AddEPropType(builder, ePropType);
			property.AddNFeature(builder, nFeature);
			property.AddNFamily(builder, nFamily);
			property.AddSCategory(builder, sCategoryOffset);
			property.AddSDescription(builder, sDescriptionOffset);
			property.AddSDisplayName(builder, sDisplayNameOffset);
			property.AddSExportName(builder, sExportNameOffset);
			return property.Endproperty(builder);
		}

		public static void Startproperty(FlatBufferBuilder builder) { builder.StartTable(11); }
		/// <summary>
		/// AddOffset and AddInt with a default of 0 skip the write when the value is 0, unless the
		/// builder forces defaults. An unset StringOffset therefore leaves the field absent.
		/// </summary>
		public static void AddSExportName(FlatBufferBuilder builder, StringOffset sExportNameOffset) { builder.AddOffset(0, sExportNameOffset.Value, 0); }
		public static void AddSDisplayName(FlatBufferBuilder builder, StringOffset sDisplayNameOffset) { builder.AddOffset(1, sDisplayNameOffset.Value, 0); }
		public static void AddSDescription(FlatBufferBuilder builder, StringOffset sDescriptionOffset) { builder.AddOffset(2, sDescriptionOffset.Value, 0); }
		public static void AddSCategory(FlatBufferBuilder builder, StringOffset sCategoryOffset) { builder.AddOffset(3, sCategoryOffset.Value, 0); }
		public static void AddNFamily(FlatBufferBuilder builder, int nFamily) { builder.AddInt(4, nFamily, 0); }
		public static void AddNFeature(FlatBufferBuilder builder, int nFeature) { builder.AddInt(5, nFeature, 0); }
		public static void AddEPropType(FlatBufferBuilder builder, type ePropType) { builder.AddInt(6, (int)ePropType, 0); }
		public static void AddSCurrentValue(FlatBufferBuilder builder, StringOffset sCurrentValueOffset) { builder.AddOffset(7, sCurrentValueOffset.Value, 0); }
		public static void AddNIntMax(FlatBufferBuilder builder, int nIntMax) { builder.AddInt(8, nIntMax, 0); }
		public static void AddNIntMin(FlatBufferBuilder builder, int nIntMin) { builder.AddInt(9, nIntMin, 0); }
		public static void AddAsListValues(FlatBufferBuilder builder, VectorOffset asListValuesOffset) { builder.AddOffset(10, asListValuesOffset.Value, 0); }
		/// <summary>
		/// The builder writes back to front, so offsets are pushed from the last element to the
		/// first, which leaves data[0] at index 0 when read.
		/// </summary>
		public static VectorOffset CreateAsListValuesVector(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static VectorOffset CreateAsListValuesVectorBlock(FlatBufferBuilder builder, StringOffset[] data) { builder.StartVector(4, data.Length, 4); builder.Add(data); return builder.EndVector(); }
		/// <summary>
		/// After this call, add numElems offsets in reverse order and call EndVector before
		/// starting any other object.
		/// </summary>
		public static void StartAsListValuesVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<property> Endproperty(FlatBufferBuilder builder) {
			// EndTable writes the vtable and fails if StartTable was not called first.
			int o = builder.EndTable();
			return new Offset<property>(o);
		}
	}
}

/*
 * Builds, once, the fixed catalogue of measurement categories the calculator converts between.
 * Each Category gets a display name, an ordered list of unit labels and a square table of
 * Conversion entries built from converter methods. The static constructor fills the shared Items
 * list in a set order: Length, Weight, Volume, Area, Temperature. A category's position in Items
 * therefore stays the same on every run. Within each category, a table's row index is the source
 * unit's position in Units and its column index is the target unit's position. A caller picks a
 * category, finds the two unit indices, and uses the entry at [from, to].
 */
using System.Collections;

namespace fCalc {
	/// <summary>
	/// Has no instance fields; all of its data lives in the static Items list.
	/// </summary>
	public class Categories {
		/// <summary>
		/// Shared list of Category objects, filled by the static constructor with Length at 0,
		/// Weight at 1, Volume at 2, Area at 3 and Temperature at 4. It is a public mutable field,
		/// so anything added, removed or replaced elsewhere changes what every reader sees.
		/// </summary>
		public static ArrayList Items;

		/// <summary>
		/// Runs once, before the first access to Items, so Items already holds a filled list when
		/// code first reads it through this class. Each block below creates a Category, adds its
		/// unit labels, builds an n-by-n table where n is the number of labels, attaches the table
		/// and appends the category. A table whose size or order differs from the labels would send
		/// a lookup to the wrong converter or past the array's bounds.
		/// </summary>
		static Categories() {
			Items = new ArrayList();

			// Length
			Category category = new Category();
			// Length units take indices 0 to 7 in the order added here: mm, cm, m, km, in, ft,
			// yard, mile. The table rows and columns below follow that same order.
			category.Name = "Length";
			category.Units.Add("mm");
			category.Units.Add("cm");
			category.Units.Add("m");
			category.Units.Add("km");
			category.Units.Add("in");
			category.Units.Add("ft");
			category.Units.Add("yard");
			category.Units.Add("mile");

			// 8 by 8 to match the eight Length labels, with table[i, j] converting from Units[i]
			// to Units[j]. For example, converting 5 ft to m reads row 5 (ft) and column 2 (m),
			// which is table[5,2], the ft2m entry.
			Conversion[,] table = new Conversion[8,8];
			// Row 0 has mm as its source unit. In each row, the entry whose row equals its column
			// is the same-unit case, so every pair of units, including a unit with itself, gets an
			// entry.
			table[0,0] = new Conversion(LengthConverter.mm2mm);
			table[0,1] = new Conversion(LengthConverter.mm2cm);
			table[0,2] = new Conversion(LengthConverter.mm2m);
			table[0,3] = new Conversion(LengthConverter.mm2km);
			table[0,4] = new Conversion(LengthConverter.mm2in);
			table[0,5] = new Conversion(LengthConverter.mm2ft);
			table[0,6] = new Conversion(LengthConverter.mm2yard);
			table[0,7] = new Conversion(LengthConverter.mm2mile);
			table[1,0] = new Conversion(LengthConverter.cm2mm);
			table[1,1] = new Conversion(LengthConverter.cm2cm);
			table[1,2] = new Conversion(LengthConverter.cm2m);
			table[1,3] = new Conversion(LengthConverter.cm2km);
			table[1,4] = new Conversion(LengthConverter.cm2in);
			table[1,5] = new Conversion(LengthConverter.cm2ft);
			table[1,6] = new Conversion(LengthConverter.cm2yard);
			table[1,7] = new Conversion(LengthConverter.cm2mile);
			table[2,0] = new Conversion(LengthConverter.m2mm);
			table[2,1] = new Conversion(LengthConverter.m2cm);
			table[2,2] = new Conversion(LengthConverter.m2m);
			table[2,3] = new Conversion(LengthConverter.m2km);
			table[2,4] = new Conversion(LengthConverter.m2in);
			table[2,5] = new Conversion(LengthConverter.m2ft);
			table[2,6] = new Conversion(LengthConverter.m2yard);
			table[2,7] = new Conversion(LengthConverter.m2mile);
			table[3,0] = new Conversion(LengthConverter.km2mm);
			table[3,1] = new Conversion(LengthConverter.km2cm);
			table[3,2] = new Conversion(LengthConverter.km2m);
			table[3,3] = new Conversion(LengthConverter.km2km);
			table[3,4] = new Conversion(LengthConverter.km2in);
			table[3,5] = new Conversion(LengthConverter.km2ft);
			table[3,6] = new Conversion(LengthConverter.km2yard);
			table[3,7] = new Conversion(LengthConverter.km2mile);
			table[4,0] = new Conversion(LengthConverter.in2mm);
			table[4,1] = new Conversion(LengthConverter.in2cm);
			table[4,2] = new Conversion(LengthConverter.in2m);
			table[4,3] = new Conversion(LengthConverter.in2km);
			table[4,4] = new Conversion(LengthConverter.in2in);
			table[4,5] = new Conversion(LengthConverter.in2ft);
			table[4,6] = new Conversion(LengthConverter.in2yard);
			table[4,7] = new Conversion(LengthConverter.in2mile);
			table[5,0] = new Conversion(LengthConverter.ft2mm);
			table[5,1] = new Conversion(LengthConverter.ft2cm);
			table[5,2] = new Conversion(LengthConverter.ft2m);
			table[5,3] = new Conversion(LengthConverter.ft2km);
			table[5,4] = new Conversion(LengthConverter.ft2in);
			table[5,5] = new Conversion(LengthConverter.ft2ft);
			table[5,6] = new Conversion(LengthConverter.ft2yard);
			table[5,7] = new Conversion(LengthConverter.ft2mile);
			table[6,0] = new Conversion(LengthConverter.yard2mm);
			table[6,1] = new Conversion(LengthConverter.yard2cm);
			table[6,2] = new Conversion(LengthConverter.yard2m);
			table[6,3] = new Conversion(LengthConverter.yard2km);
			table[6,4] = new Conversion(LengthConverter.yard2in);
			table[6,5] = new Conversion(LengthConverter.yard2ft);
			table[6,6] = new Conversion(LengthConverter.yard2yard);
			table[6,7] = new Conversion(LengthConverter.yard2mile);
			table[7,0] = new Conversion(LengthConverter.mile2mm);
			table[7,1] = new Conversion(LengthConverter.mile2cm);
			table[7,2] = new Conversion(LengthConverter.mile2m);
			table[7,3] = new Conversion(LengthConverter.mile2km);
			table[7,4] = new Conversion(LengthConverter.mile2in);
			table[7,5] = new Conversion(LengthConverter.mile2ft);
			table[7,6] = new Conversion(LengthConverter.mile2yard);
			table[7,7] = new Conversion(LengthConverter.mile2mile);
			// The category keeps a reference to this array, not a copy, so later writes to table
			// would show through Conversions.
			category.Conversions = table;

			// Length is added first, so it sits at Items[0].
			Items.Add(category);

			// Weight
			category = new Category();
			// Weight units take indices 0 to 5: g, kg, ton, grain, oz, pound.
			category.Name = "Weight";
			category.Units.Add("g");
			category.Units.Add("kg");
			category.Units.Add("ton");
			category.Units.Add("grain");
			category.Units.Add("oz");
			category.Units.Add("pound");

			// 6 by 6 to match the six Weight labels, with the same [from, to] layout. For
			// instance, converting oz to g reads row 4, column 0, the oz2g entry.
			Conversion[,] weightTable = new Conversion[6,6];
			weightTable[0,0] = new Conversion(WeightConverter.g2g);
			weightTable[0,1] = new Conversion(WeightConverter.g2kg);
			weightTable[0,2] = new Conversion(WeightConverter.g2ton);
			weightTable[0,3] = new Conversion(WeightConverter.g2grain);
			weightTable[0,4] = new Conversion(WeightConverter.g2oz);
			weightTable[0,5] = new Conversion(WeightConverter.g2pound);
			weightTable[1,0] = new Conversion(WeightConverter.kg2g);
			weightTable[1,1] = new Conversion(WeightConverter.kg2kg);
			weightTable[1,2] = new Conversion(WeightConverter.kg2ton);
			weightTable[1,3] = new Conversion(WeightConverter.kg2grain);
			weightTable[1,4] = new Conversion(WeightConverter.kg2oz);
			weightTable[1,5] = new Conversion(WeightConverter.kg2pound);
			weightTable[2,0] = new Conversion(WeightConverter.ton2g);
			weightTable[2,1] = new Conversion(WeightConverter.ton2kg);
			weightTable[2,2] = new Conversion(WeightConverter.ton2ton);
			weightTable[2,3] = new Conversion(WeightConverter.ton2grain);
			weightTable[2,4] = new Conversion(WeightConverter.ton2oz);
			weightTable[2,5] = new Conversion(WeightConverter.ton2pound);
			weightTable[3,0] = new Conversion(WeightConverter.grain2g);
			weightTable[3,1] = new Conversion(WeightConverter.grain2kg);
			weightTable[3,2] = new Conversion(WeightConverter.grain2ton);
			weightTable[3,3] = new Conversion(WeightConverter.grain2grain);
			weightTable[3,4] = new Conversion(WeightConverter.grain2oz);
			weightTable[3,5] = new Conversion(WeightConverter.grain2pound);
			weightTable[4,0] = new Conversion(WeightConverter.oz2g);
			weightTable[4,1] = new Conversion(WeightConverter.oz2kg);
			weightTable[4,2] = new Conversion(WeightConverter.oz2ton);
			weightTable[4,3] = new Conversion(WeightConverter.oz2grain);
			weightTable[4,4] = new Conversion(WeightConverter.oz2oz);
			weightTable[4,5] = new Conversion(WeightConverter.oz2pound);
			weightTable[5,0] = new Conversion(WeightConverter.pound2g);
			weightTable[5,1] = new Conversion(WeightConverter.pound2kg);
			weightTable[5,2] = new Conversion(WeightConverter.pound2ton);
			weightTable[5,3] = new Conversion(WeightConverter.pound2grain);
			weightTable[5,4] = new Conversion(WeightConverter.pound2oz);
			weightTable[5,5] = new Conversion(WeightConverter.pound2pound);
			category.Conversions = weightTable;

			// Weight becomes Items[1].
			Items.Add(category);

			// Volume
			category = new Category();
			// Volume has eight labels, indices 0 to 7, and its table below follows their order.
			category.Name = "Volume";
			category.Units.Add("cm" + '\u00B3');
			category.Units.Add("m" + '\u00B3');
			category.Units.Add("L");
			category.Units.Add("in" + '\u00B3');
			category.Units.Add("ft" + '\u00B3');
			category.Units.Add("yd" + '\u00B3');
			// The two gallon labels sit at index 6 (UK) and index 7 (US). In the table, index 6
			// pairs with the methods named gallon and index 7 with those named gallonUS.
			category.Units.Add("gallon (UK)");
			category.Units.Add("gallon (US)");

			// 8 by 8, one row and one column per Volume label. For instance, converting L to
			// gallon (US) reads row 2, column 7, the L2gallonUS entry.
			Conversion[,] volumeTable = new Conversion[8,8];
			volumeTable[0,0] = new Conversion(VolumeConverter.cm32cm3);
			volumeTable[0,1] = new Conversion(VolumeConverter.cm32m3);
			volumeTable[0,2] = new Conversion(VolumeConverter.cm32L);
			volumeTable[0,3] = new Conversion(VolumeConverter.cm32in3);
			volumeTable[0,4] = new Conversion(VolumeConverter.cm32ft3);
			volumeTable[0,5] = new Conversion(VolumeConverter.cm32yd3);
			// Column 6 is gallon (UK) under a method name without a UK suffix; only column 7
			// carries the US suffix.
			volumeTable[0,6] = new Conversion(VolumeConverter.cm32gallon);
			volumeTable[0,7] = new Conversion(VolumeConverter.cm32gallonUS);
			volumeTable[1,0] = new Conversion(VolumeConverter.m32cm3);
			volumeTable[1,1] = new Conversion(VolumeConverter.m32m3);
			volumeTable[1,2] = new Conversion(VolumeConverter.m32L);
			volumeTable[1,3] = new Conversion(VolumeConverter.m32in3);
			volumeTable[1,4] = new Conversion(VolumeConverter.m32ft3);
			volumeTable[1,5] = new Conversion(VolumeConverter.m32yd3);
			volumeTable[1,6] = new Conversion(VolumeConverter.m32gallon);
			volumeTable[1,7] = new Conversion(VolumeConverter.m32gallonUS);
			volumeTable[2,0] = new Conversion(VolumeConverter.L2cm3);
			volumeTable[2,1] = new Conversion(VolumeConverter.L2m3);
			volumeTable[2,2] = new Conversion(VolumeConverter.L2L);
			volumeTable[2,3] = new Conversion(VolumeConverter.L2in3);
			volumeTable[2,4] = new Conversion(VolumeConverter.L2ft3);
			volumeTable[2,5] = new Conversion(VolumeConverter.L2yd3);
			volumeTable[2,6] = new Conversion(VolumeConverter.L2gallon);
			volumeTable[2,7] = new Conversion(VolumeConverter.L2gallonUS);
			volumeTable[3,0] = new Conversion(VolumeConverter.in32cm3);
			volumeTable[3,1] = new Conversion(VolumeConverter.in32m3);
			volumeTable[3,2] = new Conversion(VolumeConverter.in32L);
			volumeTable[3,3] = new Conversion(VolumeConverter.in32in3);
			volumeTable[3,4] = new Conversion(VolumeConverter.in32ft3);
			volumeTable[3,5] = new Conversion(VolumeConverter.in32yd3);
			volumeTable[3,6] = new Conversion(VolumeConverter.in32gallon);
			volumeTable[3,7] = new Conversion(VolumeConverter.in32gallonUS);
			volumeTable[4,0] = new Conversion(VolumeConverter.ft32cm3);
			volumeTable[4,1] = new Conversion(VolumeConverter.ft32m3);
			volumeTable[4,2] = new Conversion(VolumeConverter.ft32L);
			volumeTable[4,3] = new Conversion(VolumeConverter.ft32in3);
			volumeTable[4,4] = new Conversion(VolumeConverter.ft32ft3);
			volumeTable[4,5] = new Conversion(VolumeConverter.ft32yd3);
			volumeTable[4,6] = new Conversion(VolumeConverter.ft32gallon);
			volumeTable[4,7] = new Conversion(VolumeConverter.ft32gallonUS);
			volumeTable[5,0] = new Conversion(VolumeConverter.yd32cm3);
			volumeTable[5,1] = new Conversion(VolumeConverter.yd32m3);
			volumeTable[5,2] = new Conversion(VolumeConverter.yd32L);
			volumeTable[5,3] = new Conversion(VolumeConverter.yd32in3);
			volumeTable[5,4] = new Conversion(VolumeConverter.yd32ft3);
			volumeTable[5,5] = new Conversion(VolumeConverter.yd32yd3);
			volumeTable[5,6] = new Conversion(VolumeConverter.yd32gallon);
			volumeTable[5,7] = new Conversion(VolumeConverter.yd32gallonUS);
			volumeTable[6,0] = new Conversion(VolumeConverter.gallon2cm3);
			volumeTable[6,1] = new Conversion(VolumeConverter.gallon2m3);
			volumeTable[6,2] = new Conversion(VolumeConverter.gallon2L);
			volumeTable[6,3] = new Conversion(VolumeConverter.gallon2in3);
			volumeTable[6,4] = new Conversion(VolumeConverter.gallon2ft3);
			volumeTable[6,5] = new Conversion(VolumeConverter.gallon2yd3);
			volumeTable[6,6] = new Conversion(VolumeConverter.gallon2gallon);
			volumeTable[6,7] = new Conversion(VolumeConverter.gallon2gallonUS);
			volumeTable[7,0] = new Conversion(VolumeConverter.gallonUS2cm3);
			volumeTable[7,1] = new Conversion(VolumeConverter.gallonUS2m3);
			volumeTable[7,2] = new Conversion(VolumeConverter.gallonUS2L);
			volumeTable[7,3] = new Conversion(VolumeConverter.gallonUS2in3);
			volumeTable[7,4] = new Conversion(VolumeConverter.gallonUS2ft3);
			volumeTable[7,5] = new Conversion(VolumeConverter.gallonUS2yd3);
			volumeTable[7,6] = new Conversion(VolumeConverter.gallonUS2gallon);
			volumeTable[7,7] = new Conversion(VolumeConverter.gallonUS2gallonUS);
			// As with the other tables, the category holds this array itself, and its row and
			// column count of 8 must stay equal to Units.Count.
			category.Conversions = volumeTable;

			// Volume becomes Items[2].
			Items.Add(category);


			// Area
			category = new Category();
			// Area has seven labels, indices 0 to 6, with are at 2 and acre at 6.
			category.Name = "Area";
			category.Units.Add("cm" + '\u00B2');
			category.Units.Add("m" + '\u00B2');
			category.Units.Add("are");
			category.Units.Add("in" + '\u00B2');
			category.Units.Add("ft" + '\u00B2');
			category.Units.Add("yd" + '\u00B2');
			category.Units.Add("acre");

			// 7 by 7 to match the seven Area labels. Converting acre to m² reads row 6, column 1,
			// the acre2m2 entry.
			Conversion[,] areaTable = new Conversion[7,7];
			areaTable[0,0] = new Conversion(AreaConverter.cm22cm2);
			areaTable[0,1] = new Conversion(AreaConverter.cm22m2);
			areaTable[0,2] = new Conversion(AreaConverter.cm22are);
			areaTable[0,3] = new Conversion(AreaConverter.cm22in2);
			areaTable[0,4] = new Conversion(AreaConverter.cm22ft2);
			areaTable[0,5] = new Conversion(AreaConverter.cm22yd2);
			areaTable[0,6] = new Conversion(AreaConverter.cm22acre);
			areaTable[1,0] = new Conversion(AreaConverter.m22cm2);
			areaTable[1,1] = new Conversion(AreaConverter.m22m2);
			areaTable[1,2] = new Conversion(AreaConverter.m22are);
			areaTable[1,3] = new Conversion(AreaConverter.m22in2);
			areaTable[1,4] = new Conversion(AreaConverter.m22ft2);
			areaTable[1,5] = new Conversion(AreaConverter.m22yd2);
			areaTable[1,6] = new Conversion(AreaConverter.m22acre);
			areaTable[2,0] = new Conversion(AreaConverter.are2cm2);
			areaTable[2,1] = new Conversion(AreaConverter.are2m2);
			areaTable[2,2] = new Conversion(AreaConverter.are2are);
			areaTable[2,3] = new Conversion(AreaConverter.are2in2);
			areaTable[2,4] = new Conversion(AreaConverter.are2ft2);
			areaTable[2,5] = new Conversion(AreaConverter.are2yd2);
			areaTable[2,6] = new Conversion(AreaConverter.are2acre);
			areaTable[3,0] = new Conversion(AreaConverter.in22cm2);
			areaTable[3,1] = new Conversion(AreaConverter.in22m2);
			areaTable[3,2] = new Conversion(AreaConverter.in22are);
			areaTable[3,3] = new Conversion(AreaConverter.in22in2);
			areaTable[3,4] = new Conversion(AreaConverter.in22ft2);
			areaTable[3,5] = new Conversion(AreaConverter.in22yd2);
			areaTable[3,6] = new Conversion(AreaConverter.in22acre);
			areaTable[4,0] = new Conversion(AreaConverter.ft22cm2);
			areaTable[4,1] = new Conversion(AreaConverter.ft22m2);
			areaTable[4,2] = new Conversion(AreaConverter.ft22are);
			areaTable[4,3] = new Conversion(AreaConverter.ft22in2);
			areaTable[4,4] = new Conversion(AreaConverter.ft22ft2);
			areaTable[4,5] = new Conversion(AreaConverter.ft22yd2);
			areaTable[4,6] = new Conversion(AreaConverter.ft22acre);
			areaTable[5,0] = new Conversion(AreaConverter.yd22cm2);
			areaTable[5,1] = new Conversion(AreaConverter.yd22m2);
			areaTable[5,2] = new Conversion(AreaConverter.yd22are);
			areaTable[5,3] = new Conversion(AreaConverter.yd22in2);
			areaTable[5,4] = new Conversion(AreaConverter.yd22ft2);
			areaTable[5,5] = new Conversion(AreaConverter.yd22yd2);
			areaTable[5,6] = new Conversion(AreaConverter.yd22acre);
			areaTable[6,0] = new Conversion(AreaConverter.acre2cm2);
			areaTable[6,1] = new Conversion(AreaConverter.acre2m2);
			areaTable[6,2] = new Conversion(AreaConverter.acre2are);
			areaTable[6,3] = new Conversion(AreaConverter.acre2in2);
			areaTable[6,4] = new Conversion(AreaConverter.acre2ft2);
			areaTable[6,5] = new Conversion(AreaConverter.acre2yd2);
			areaTable[6,6] = new Conversion(AreaConverter.acre2acre);
			category.Conversions = areaTable;

			// Area becomes Items[3].
			Items.Add(category);

			
			// Temperature
			category = new Category();
			// Temperature has only two units, F at index 0 and C at index 1.
			category.Name = "Temperature";
			category.Units.Add("F");
			category.Units.Add("C");

			// 2 by 2: [0,1] holds F2C and [1,0] holds C2F, while the diagonal holds the same-unit
			// entries, so the same [from, to] indexing works here as for the other categories.
			Conversion[,] temperatureTable = new Conversion[2,2];
			temperatureTable[0,0] = new Conversion(TemperatureConverter.F2F);
			temperatureTable[0,1] = new Conversion(TemperatureConverter.F2C);
			temperatureTable[1,0] = new Conversion(TemperatureConverter.C2F);
			temperatureTable[1,1] = new Conversion(TemperatureConverter.C2C);
			category.Conversions = temperatureTable;
			// Temperature becomes Items[4], the last entry. A category appended after it would
			// take index 5 and leave the existing indices unchanged.
			Items.Add(category);
		}
	}

}

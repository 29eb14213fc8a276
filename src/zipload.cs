using System;
using System.IO;

namespace displayer
{
/// <summary>
/// Extracts zip files to a temporary folder and reads the extracted files into memory
/// </summary>
///
public class zipload
{
    public string CURRENT_DIRECTORY = System.Environment.CurrentDirectory;
    public zipload()
	{
	}
// Unzips "all" files of a given type
public void unzip_all(string zipname,string filter)
{
  Polar.Zip.ZipArchive za = new Polar.Zip.ZipArchive(zipname);
  // Reads the current directory at call time, while unzip_sound uses CURRENT_DIRECTORY captured at
  // construction.
  string destination_dir = System.Environment.CurrentDirectory + @"/temp";
  try
  {
  // filter names a folder inside the archive; its S subfolder and its xml files are extracted
  // separately.
  za.ExtractFiles(destination_dir,
  new Polar.Zip.ZipFileFilter(filter + "/S/*")); // sound
  za.ExtractFiles(destination_dir,
  new Polar.Zip.ZipFileFilter(filter + "/*.xml")); //button data
  }
  
  catch (Exception ex)
  {
  }
}

// Same a above, except only gets the sound files
public void unzip_sound(string zipname)
{
  Polar.Zip.ZipArchive za = new Polar.Zip.ZipArchive(zipname);
  string destination_dir = CURRENT_DIRECTORY + @"/temp";
  try
  {
  za.ExtractFiles(destination_dir,
  new Polar.Zip.ZipFileFilter("*.wav")); // sound
  }
  
  catch (Exception ex)
  {
  }

}

// Reads a file already extracted to the temp folder into memory,
// then deletes the extracted file.
public MemoryStream read_zip(string zipname,string filename)
{
  filename="temp/"+filename;
  FileStream fs = File.OpenRead(filename);
  // The int cast limits this to files under 2 GB.
  int intLength = (int)fs.Length;
  Byte[] buffer = new byte[intLength];
  fs.Read(buffer,0,intLength);
  MemoryStream ms = new MemoryStream();
  ms.Write(buffer,0,intLength);
  fs.Close();

  try
  {

   File.Delete(CURRENT_DIRECTORY+@"/" + filename); // deletes temporary extracted file
  }

  catch (Exception ex)
  {
  }
  // Rewind so the caller reads from the start, not from the end left by Write.
  ms.Position = 0;
  return ms;
}

// Returns an empty stream; reading a single sound file directly is not implemented
public MemoryStream load_sound_mem(string zipname,string filename)
{
MemoryStream ms = new MemoryStream();

return ms;
}

}
}
